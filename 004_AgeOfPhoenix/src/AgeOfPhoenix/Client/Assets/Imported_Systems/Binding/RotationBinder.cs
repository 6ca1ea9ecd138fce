/*
 * Applies a bound Quaternion to a RectTransform, using the one on the same GameObject when none is
 * assigned in the inspector.
 */
using System;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.Imported_Systems.Binding
{
    [global::Binding.BindTo(typeof(Quaternion))]
    public class RotationBinder : global::Binding.ABinder
    {
        [SerializeField]
        private RectTransform _targetRect;

        private Func<Quaternion> _getter;

        protected override void Bind(bool init)
        {
            // Sets the world rotation rather than localRotation, so the parent's rotation does not
            // add to the bound value.
            _targetRect.rotation = _getter();
        }

        private void Awake()
        {
            if (_targetRect == null)
            {
                _targetRect = GetComponent<RectTransform>();
            }

            Init(ref _getter, true);
        }
    }
}
