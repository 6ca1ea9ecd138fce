/*
 * Holds the grid's MeshRenderer, taken from the inspector or, when unset, found on this object in
 * Awake or on first access.
 */
using UnityEngine;

namespace Map.View
{
    public class MapViewGrid : MonoBehaviour
    {
        [SerializeField]
        private MeshRenderer _renderer;

        private void Awake()
        {
            if (_renderer == null)
            {
                _renderer = GetComponent<MeshRenderer>();
            }
        }

        private MeshRenderer Renderer
        {
            get { return _renderer ?? (_renderer = GetComponent<MeshRenderer>()); }
        }

        public void SetSize()
        {
            var material = Renderer.sharedMaterial;
        }
    }
}
