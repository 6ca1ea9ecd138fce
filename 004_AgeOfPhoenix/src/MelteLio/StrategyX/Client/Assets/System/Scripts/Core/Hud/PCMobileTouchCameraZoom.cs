/*
 * On PC builds and WebGL, replaces the touch camera's zoom limits with MinZoom and MaxZoom once in
 * Awake. The component then disables itself.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using BitBenderGames;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Hud
{
    public class PCMobileTouchCameraZoom : MonoBehaviour
    {
        [SerializeField] public MobileTouchCamera _mobileTouchCamera;

        [SerializeField] public float MinZoom = 5f;
        [SerializeField] public float MaxZoom = 12f;

        private void Awake()
        {
            if (Game.IsPCVersion ||  Application.platform == RuntimePlatform.WebGLPlayer )
            {
                if (_mobileTouchCamera != null)
                {
                    _mobileTouchCamera.CamZoomMax = MaxZoom;
                    _mobileTouchCamera.CamZoomMin = MinZoom;
                }
            }

            // This runs on every platform, because all the work is done in Awake.
            this.enabled = false;
        }
    }
}
