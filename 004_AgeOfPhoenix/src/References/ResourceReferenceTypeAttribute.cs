using System;
using UnityEngine;

namespace References
{
    /// <summary>
    /// Attirbute for overriding default ReferenceType in 
    /// field with ResourceReference
    /// </summary>
    public class ResourceReferenceTypeAttribute : Attribute
    {
        /// <summary>
        /// Used in place of the reference's default type for the field it marks.
        /// </summary>
        public Type Type;

        /// <summary>
        /// Set referenced type
        /// </summary>
        /// <param name="type">Referenced type</param>
        public ResourceReferenceTypeAttribute(Type type)
        {
            Type = type;
        }
    }
}
