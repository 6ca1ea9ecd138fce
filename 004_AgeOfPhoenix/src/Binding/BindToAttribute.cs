using System;

namespace Binding
{
    /// <summary>
    /// Names the value type a binder shows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BindToAttribute : Attribute
    {
        public BindToAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }
    }
}
