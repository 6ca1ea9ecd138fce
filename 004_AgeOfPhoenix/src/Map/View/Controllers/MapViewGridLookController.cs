/*
 * Fades the map grid overlay in and out. Fade signals from the view set the direction, and on each
 * late update a small Fade state machine moves the alpha toward its target. The alpha is written
 * to the _GridAlpha shader property of every grid material, but only on frames where it changed.
 * The materials are taken from the view once, in Initialize.
 */
using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils;

namespace Map.View.Controllers
{
    public class MapViewGridLookController : MapViewController
    {
        /// <summary>
        /// A set, so a material listed more than once is still updated only once per frame.
        /// </summary>
        private readonly HashSet<Material> _shaderMaterials = new HashSet<Material>(); 

        private readonly Fade _fade = new Fade();

        protected override void Initialize()
        {
            // Starts fully transparent with fade-out as the direction, so the grid stays hidden
            // until a fade-in arrives.
            _fade.Value = 0f;
            _shaderMaterials.Clear();
            foreach (var material in View.GridMaterials)
                _shaderMaterials.Add(material);

            View.SubscribeOnFadeIn(LifeTime, FadeInHandler);
            View.SubscribeOnFadeOut(LifeTime, FadeOutHandler);
            View.SubscribeOnLateUpdate(LifeTime, LateUpdateHandler);
        }

        protected override void OnDispose()
        {
            _shaderMaterials.Clear();
            base.OnDispose();
        }

        /// <summary>
        /// Materials are touched only on frames where the alpha actually moved.
        /// </summary>
        private void LateUpdateHandler()
        {
            _fade.Update();
            if (_fade.Changed)
            {
                foreach (var material in _shaderMaterials)
                {
                    _fade.UpdateMaterial(material);
                }
            }
        }

        private void FadeOutHandler()
        {
            _fade.FadeOut();
        }

        private void FadeInHandler()
        {
            _fade.FadeIn();
        }

        /// <summary>
        /// Tracks one alpha value clamped to 0..MaxAlpha and a direction; Update advances the value
        /// by frame time.
        /// </summary>
        private class Fade
        {
            public bool Enabled;
            public float FadeInTime = .02f;
            public float FadeOutTime = 1f;
            public float MaxAlpha = .5f;

            private float _value;
            private bool _isFadeIn;
            private bool _changed;

            /// <summary>
            /// Fade-in adds deltaTime/0.02 per frame, so at 60 fps one step of about 0.83 is
            /// clamped straight to 0.5. Fade-out subtracts deltaTime/1, taking about half a second
            /// to go from 0.5 to 0.
            /// </summary>
            public void Update()
            {
                _changed = false;

                if (_isFadeIn)
                {
                    // Within 0.000001 of the target no step is taken, so Changed stays false.
                    if (Math.Abs(_value - MaxAlpha) > 0.000001f)
                    {
                        var oldValue = _value;
                        Value += (Time.deltaTime / FadeInTime);
                        if (Math.Abs(oldValue - _value) > float.Epsilon)
                        {
                            _changed = true;
                        }
                    }
                    else
                    {
                        Enabled = false;
                    }
                }
                else
                {
                    if (Math.Abs(_value) > 0.000001f)
                    {
                        var oldValue = _value;
                        Value -= (Time.deltaTime / FadeOutTime);
                        if (Math.Abs(oldValue - _value) > float.Epsilon)
                        {
                            _changed = true;
                        }
                    }
                    else
                    {
                        Enabled = false;
                    }
                }
            }

            public bool Changed { get { return _changed; } }

            public float Value
            {
                get { return _value; }
                // Clamping here keeps every step from overshooting either end.
                set
                {
                    if (value < 0f)
                        value = 0f;

                    if (value > MaxAlpha)
                        value = MaxAlpha;

                    _value = value;
                }
            }

            public bool IsFadeIn { get { return _isFadeIn; } }

            public void FadeIn()
            {
                _isFadeIn = true;
                Enabled = true;
            }

            public void FadeOut()
            {
                _isFadeIn = false;
                Enabled = true;
            }

            public void UpdateMaterial(Material material)
            {
                material.SetFloat("_GridAlpha", _value);
            }
        }
    }
}
