using UnityEngine;

namespace Map.View
{
    /// <summary>
    /// A light ray on the map that keeps turned to the map camera it is given.
    /// </summary>
    public class RayCameraDepend : MonoBehaviour
    {
        public Camera camera;

        private void LateUpdate()
        {
            if (camera != null)
            {
                transform.rotation = camera.transform.rotation;
            }
        }
    }
}
