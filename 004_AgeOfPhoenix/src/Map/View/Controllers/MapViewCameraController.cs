/*
 * On non-PC builds, shows the map camera and canvas only while no GUI window is open, re-checking
 * on each window open and close; on PC builds it subscribes to nothing.
 */
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;

namespace Map.View.Controllers
{
    public class MapViewCameraController : MapViewController
    {
        protected override void Initialize()
        {
            if (AgeOfPhoenix.Client.Assets.System.Core.Game.IsPCVersion)
                return;
            GameContextProvider.GuiProvider.SubscribeOnWindowOpened(LifeTime, UpdateCamera);
            GameContextProvider.GuiProvider.SubscribeOnWindowClosed(LifeTime, UpdateCamera);
            // Applied once now, so the state is correct before any window event arrives.
            UpdateCamera();
        }

        private void UpdateCamera()
        {
            View.EnableCanvas = View.EnableCamera = !GameContextProvider.GuiProvider.WindowOpened;
        }
    }
}
