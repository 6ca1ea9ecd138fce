using System;

namespace Binding
{
    /// <summary>
    /// Marks a property, or a method with one argument, of an APropertyBindableBehaviour as a value
    /// binders may show. ReturnType names the concrete type where the member returns an Enum.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public class BindableAttribute : Attribute
    {
        public BindableAttribute()
        {
        }

        public BindableAttribute(Type returnType)
        {
            ReturnType = returnType;
        }

        public Type ReturnType { get; set; }
    }
}
