/*
 * Fades the grid material's alpha between 0 and MaxAlpha. FadeIn and FadeOut set the direction and
 * enable the component. Update then moves Value each frame until it reaches the target, and
 * disables itself once there. The renderer is switched on while fading in and off once fully faded
 * out.
 */
using System;
using UnityEngine;

namespace Map.View.Components
{
    [RequireComponent(typeof(MeshRenderer))]
    public class MapGridShaderComponent : MonoBehaviour
    {
        private Material _material;
        private float _value;

        private bool _isFadeIn;
        private Renderer _renderer;

        [Range(0.0001f, 1f)]
        public float FadeInTime = 1f;
        [Range(0.0001f, 5f)]
        public float FadeOutTime = 1f;
        [Range(0f, 1f)]
        public float MaxAlpha = 0.5f;

        private void Awake()
        {
            _value = 0f;
            _renderer = GetComponent<Renderer>();
            // The shared material is changed directly, so the alpha shows on every renderer that
            // uses it.
            _material = _renderer.sharedMaterial;
        }

        private void Update()
        {
            if (_isFadeIn)
            {
                // Value clamps at MaxAlpha, so the loop stops exactly there; with FadeInTime 1 and
                // MaxAlpha 0.5, full alpha is reached after about half a second.
                if (Math.Abs(_value - MaxAlpha) > 0.000001f)
                {
                    _renderer.enabled = true;
                    Value += Time.deltaTime / FadeInTime;
                }
                else
                {
                    enabled = false;
                    _renderer.enabled = true;
                }
            }
            else
            {
                // Value clamps at 0, so fading out ends at exactly zero and then hides the
                // renderer.
                if (Math.Abs(_value) > 0.000001f)
                {
                    Value -= Time.deltaTime / FadeOutTime;
                }
                else 
                {
                    enabled = false;
                    if (_value <= 0f)
                    {
                        _renderer.enabled = false;
                    }
                }
            }
        }

        public float Value
        {
            get { return _value; }
            set
            {
                // The value is clamped to [0, MaxAlpha] and written as white with that alpha;
                // _material comes from Awake, so it must run first.
                if (value < 0f) value = 0f;
                if (value > MaxAlpha) value = MaxAlpha;
                _value = value;
                _material.color = new Color(1, 1, 1, _value);
            }
        }

        public bool IsFadeIn
        {
            get { return _isFadeIn; }
        }

        public void FadeIn()
        {
            _isFadeIn = true;
            enabled = true;
        }

        public void FadeOut()
        {
            _isFadeIn = false;
            enabled = true;
        }
    }
}
