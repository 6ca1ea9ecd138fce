/*
 * Moves the city's touch camera to a point and zooms it, both as one-second tweens that run in
 * parallel. The position tween clamps each frame to the camera boundaries and calls the finish
 * action when it completes. The constructor reads the camera from Game.CityRoot, so the city must
 * already exist.
 */
namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    using global::System;

    using DG.Tweening;

    using UnityEngine;

    public class TutorialCameraTools
    {
        private BitBenderGames.MobileTouchCamera _touchCamera;
        private Action _onFinishAction;

        public TutorialCameraTools()
        {
            _touchCamera = AgeOfPhoenix.Client.Assets.System.Core.Game.CityRoot.Viewport.GetComponent<BitBenderGames.MobileTouchCamera>();
        }

        public void MoveToPosition(Vector3 targetPosition, Action OnFinishAction)
        {
            // The zoom target is 10, or the camera's maximum zoom if that is lower; for example,
            // CamZoomMax 8 gives 8.
            var targetZoom = Mathf.Min(10, _touchCamera.CamZoomMax);

            // Only the position tween carries the callback, so the callback does not wait for the
            // zoom.
            DOTween.
                To(() => _touchCamera.Transform.position, v => SetCameraPosition(v), targetPosition, 1).
                OnComplete(() => OnFinishAction());

            var seq = DOTween.Sequence();
            seq.Append(DOTween.To(() => _touchCamera.CamZoom, zoom => OnOrtoSizeChange(zoom), targetZoom, 1));

            seq.PlayForward();
        }

        private void SetCameraPosition(Vector3 value)
        {
            _touchCamera.Transform.position = _touchCamera.GetClampToBoundaries(value);
        }

        private void OnOrtoSizeChange(float value)
        {
            _touchCamera.CamZoom = value;
        }
    }
}
