using System;

namespace Binding
{
    /// <summary>
    /// Describes a bindable member for whoever sets up binders, e.g. the format its value fills.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public class BindableDescAttribute : Attribute
    {
        public BindableDescAttribute(string desc, bool deprecated = false, bool isLocalizationKey = false)
        {
            Desc = desc;
            Deprecated = deprecated;
            IsLocalizationKey = isLocalizationKey;
        }

        public string Desc { get; private set; }

        public bool Deprecated { get; private set; }

        public bool IsLocalizationKey { get; private set; }
    }
}
