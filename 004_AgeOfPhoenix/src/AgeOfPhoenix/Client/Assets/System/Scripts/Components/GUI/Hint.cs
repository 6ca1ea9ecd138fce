/*
 * Keeps a text hint above a target RectTransform, inside the screen and pointing at the target,
 * with a back panel the size of the canvas. Init moves the hint to the top of its siblings and
 * sets the target and text. LateUpdate then places it every frame until CloseSelf destroys it.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using Binding;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    [RequireComponent(typeof(RectTransform))]
    [ExecuteInEditMode]
    public class Hint : APropertyBindableBehaviour
    {
        [SerializeField]
        private RectTransform _pointer;

        [SerializeField]
        private RectTransform _back;

        [SerializeField]
        private Vector2 _screenOffset;

        private RectTransform _target;

        private RectTransform _rectTrns;

        private RectTransform _canvasRect;

        [Bindable]
        public string Text
        {
            get;
            private set;
        }


        // Use this for initialization
        private void Awake()
        {
            _rectTrns = GetComponent<RectTransform>();
        }

        public void Init(RectTransform target, string text)
        {
            _rectTrns.SetAsLastSibling();
            _canvasRect = UI.Manager.UIContent as RectTransform;
            _target = target;
            Text = text;
            MakeBindReadyAndRebindAll();
        }
                
        public void LateUpdate()
        {
            // There is no target before Init, so nothing is placed.
            if (_target == null) { return; }
            Vector3 targetLocalPos = _canvasRect.InverseTransformPoint(_target.position);
            _rectTrns.anchoredPosition = targetLocalPos;
            // X is clamped so the hint and its screen offset stay inside the canvas. For example,
            // a canvas 1000 wide, a hint 200 wide and an offset of 10 give a range of -390 to 390.
            // Y rises by half the target's height in the hint's scale, half the hint's height and
            // the pointer's width.
            _rectTrns.anchoredPosition = new Vector2(Mathf.Clamp(_rectTrns.anchoredPosition.x, -_canvasRect.sizeDelta.x / 2 + _rectTrns.sizeDelta.x / 2 + _screenOffset.x, _canvasRect.sizeDelta.x / 2 - _rectTrns.sizeDelta.x / 2 - _screenOffset.x), _rectTrns.anchoredPosition.y + _target.rect.height * _target.lossyScale.y / (_rectTrns.lossyScale.y * 2) + _rectTrns.sizeDelta.y / 2 + _pointer.sizeDelta.x);

            // The pointer follows the target's x relative to the hint and stays within the hint's
            // edges.
            _pointer.anchoredPosition = new Vector2(Mathf.Clamp(targetLocalPos.x - _rectTrns.anchoredPosition.x, -_rectTrns.sizeDelta.x / 2 + _pointer.sizeDelta.x / 2, _rectTrns.sizeDelta.x / 2 - _pointer.sizeDelta.x / 2), 0);
            // Moves the back panel opposite to the hint and sizes it to the canvas, so it covers
            // the canvas area.
            _back.anchoredPosition = -_rectTrns.anchoredPosition;
            _back.sizeDelta = _canvasRect.sizeDelta;
        }
        public void CloseSelf()
        {
            Destroy(gameObject);
        }
    }
}
