using System;
using System.Collections.Generic;
using Binding;
using UnityEngine.EventSystems;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    /// <summary>
    /// A widget whose values are set by key instead of declared as properties: binders name the
    /// key as their member. A click on it calls Click.
    /// </summary>
    public class GenericBindableWidget : APropertyBindableBehaviour, IPointerClickHandler
    {
        public Action Click;

        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void SetValue(string key, object value)
        {
            _values[key] = value;
            RaisePropertyChanged(key);
        }

        void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
        {
            if (Click != null)
                Click();
        }

        protected internal override Func<object> FindGetter(string member, string argument)
        {
            return base.FindGetter(member, argument) ?? (() =>
            {
                object value;
                _values.TryGetValue(member, out value);
                return value;
            });
        }
    }
}
