/*
 * While enabled, makes the attached camera render a depth texture. On disable, it restores
 * whatever depth texture mode the camera had before.
 */
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components
{
    [RequireComponent(typeof(Camera))]
    public class CameraGenerateDepthTexture : MonoBehaviour
    {
        private DepthTextureMode _prevMode;

        private void OnEnable()
        {
            var camera = GetComponent<Camera>();
            _prevMode  = camera.depthTextureMode;

            camera.depthTextureMode = DepthTextureMode.Depth;
        }

        private void OnDisable()
        {
            var camera = GetComponent<Camera>();

            camera.depthTextureMode = _prevMode;
        }
    }
}
