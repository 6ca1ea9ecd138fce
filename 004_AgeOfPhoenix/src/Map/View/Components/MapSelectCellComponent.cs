/*
 * Pulses a selection highlight. Animate opens a timed window. Update drives the shader's _Alpha
 * along a half sine, rising from 0 to _maxAlpha at mid-time and falling back to 0. The component
 * then disables itself.
 */
using Utils;
using UnityEngine;

namespace Map.View.Components
{
    public class MapSelectCellComponent : MonoBehaviour
    {
        private const string ShaderAlphaKey = "_Alpha";

        [SerializeField]
        private Renderer _renderer;

        private Material _sharedMaterial;

        private float _startTime;
        private float _finishTime;

        [SerializeField, Range(0, 1)]
        private float _maxAlpha = 1f;

        private void Awake()
        {
            UIUtils.FindAndSet(ref _renderer, gameObject);
            // The alpha is set on the shared material, so every renderer that uses it pulses
            // together.
            _sharedMaterial = _renderer.sharedMaterial;
            _sharedMaterial.SetFloat(ShaderAlphaKey, 0f);
            enabled = false;
        }

        private void Update()
        {
            var finishing = _finishTime - Time.time;
            // When duration is 0 or less, the pulse ends here before the division below is
            // reached.
            if (finishing <= 0f)
            {
                enabled = false;
                _sharedMaterial.SetFloat(ShaderAlphaKey, 0f);
                return;
            }

            var duration = _finishTime - _startTime;
            var passed = Time.time - _startTime;
            var persents = passed / duration;
            // With duration 0.2, at 0.1 s passed, sin(0.5π) = 1 gives full _maxAlpha; at 0.05 s it
            // gives about 0.71.
            var value = Mathf.Sin(persents * Mathf.PI);
            _sharedMaterial.SetFloat(ShaderAlphaKey, value * _maxAlpha);
        }

        public void Animate(float duration = 0.2f)
        {
            _startTime = Time.time;
            _finishTime = _startTime + duration;
            enabled = true;
            // The immediate Update applies the first alpha without waiting for the next frame.
            Update();
        }
    }
}
