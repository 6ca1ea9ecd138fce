/*
 * Pulses a selection vector shared by a set of materials. SetMaterials stores them and disables
 * the component, so Update stays idle until the first pulse. SetMaterials must therefore come
 * before Animate, since Update loops over the stored array. Animate writes the world position into
 * xyz and enables the component, then runs Update at once. Each frame Update sets w to an alpha
 * shaped like a sine wave. When the duration has passed, it writes w = 0 and disables itself.
 */
using UnityEngine;

namespace Map.View.Components
{
    public class MapViewSelectComponent : MonoBehaviour
    {
        private const string ShaderAlphaKey = "_SelectionOffset";

        [Range(0, 1)] 
        [SerializeField] private float _maxAlpha = 1.0f;

        private Material[] _sharedMaterial;

        private float _startTime;
        private float _finishTime;

        private Vector4 _value;

        public void SetMaterials(Material[] materials)
        {
            _sharedMaterial = materials;
            enabled = false;
        }
        
        public void Animate(Vector3 position, float duration = 0.2f)
        {
            _value.Set(position.x, position.y, position.z, _value.w);
            _startTime = Time.time;
            _finishTime = _startTime + duration;
            enabled = true;
            Update();
        }
        
        private void Update()
        {
            var left = _finishTime - Time.time;
            if (left <= 0)
            {
                enabled = false;
                _value.w = 0;
                foreach (var material in _sharedMaterial)
                {
                    material.SetVector(ShaderAlphaKey, _value);
                }
                return;
            }
            
            var fullTime = _finishTime - _startTime;
            var usedTime = Time.time - _startTime;

            var value = usedTime / fullTime;
            // sin(value·π) goes 0 → 1 → 0 over the pulse. For example, with duration 0.2 and
            // _maxAlpha 0.5, w peaks at 0.5 after 0.1 seconds.
            var sin = Mathf.Sin(value * Mathf.PI);

            _value.w = sin * _maxAlpha;
            
            foreach (var material in _sharedMaterial)
            {
                material.SetVector(ShaderAlphaKey, _value);
            }
        }
    }
}
