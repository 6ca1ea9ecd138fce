using System;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

namespace Binding
{
    /// <summary>
    /// Marks the action method behind a popup field, so the field can be found by its id.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class DocumentBindingByIdAttribute : Attribute
    {
        public DocumentBindingByIdAttribute(PopupFields id)
        {
            Id = id;
        }

        public PopupFields Id { get; private set; }
    }
}
