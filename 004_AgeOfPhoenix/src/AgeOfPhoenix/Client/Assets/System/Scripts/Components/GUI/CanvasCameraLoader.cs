/*
 * On Awake, points the attached Canvas's worldCamera at the UI camera from Game.UI and, if the
 * inspector flag is set, also overrides its planeDistance.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    [RequireComponent(typeof(Canvas))]
    public class CanvasCameraLoader : MonoBehaviour
    {
        [SerializeField]
        private bool _setPlaneDistance;
        [SerializeField]
        private float _planeDistance;

        private void Awake()
        {
            // Checked only once; if Game.UI is null at Awake, the canvas is left unchanged and
            // nothing retries later.
            if(Game.UI != null)
            {
                var canvas = GetComponent<Canvas>();
                canvas.worldCamera = Game.UI.Camera;
                if(_setPlaneDistance)
                {
                    canvas.planeDistance = _planeDistance;
                }
            }
        }
    }
}
