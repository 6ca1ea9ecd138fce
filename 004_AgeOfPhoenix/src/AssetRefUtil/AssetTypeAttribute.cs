using System;

namespace AssetRefUtil
{
    /// <summary>
    /// Marks an AssetRef field with the type of asset it must point at.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class AssetTypeAttribute : Attribute
    {
        public AssetTypeAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }
    }
}
