/*
 * Keeps a MobileInput's text in step with a bound string both ways: Bind writes the getter's value
 * into the field, and user edits reach the setter through the onValueChanged listener that Awake
 * adds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.Imported_Systems.Binding
{
    [global::Binding.BindTo(typeof(string))]
    public class MobileInputBinder : global::Binding.ABinder
    {
        [UnityEngine.SerializeField]
        private MobileInput _input;
        
        private global::System.Func<string> _getter;
        private global::System.Action<string> _setter;

        /// <summary>
        /// Set only while Bind writes the text, so a change event raised by that write is not
        /// passed back to the setter.
        /// </summary>
        private bool _inget;
        
        private void Awake()
        {
            if (_input == null)
                _input = GetComponent<MobileInput>();

            Init(ref _getter, true);
            Init(ref _setter, true);

            _input.onValueChanged.AddListener(this.OnValueChanged);
        }

        protected override void Bind(bool init)
        {
            _inget = true;
            _input.text = _getter();
            _inget = false;
        }

        private void OnValueChanged(string value)
        {
            if (_inget)
                return;

            // With no setter, edits stay in the field and are not written back.
            if (_setter == null)
                return;

            _setter(value);
        }
    }
}
