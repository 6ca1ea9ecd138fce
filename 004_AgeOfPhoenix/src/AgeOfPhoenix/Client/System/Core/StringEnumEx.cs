using System;

namespace AgeOfPhoenix.Client.System.Core
{
    /// <summary>
    /// Reads an enum member from its name as game data writes it.
    /// </summary>
    public static class StringEnumEx
    {
        /// <summary>
        /// Throws when the enum declares no member of that name.
        /// </summary>
        public static TEnum ToEnum<TEnum>(this string name) where TEnum : struct
        {
            return (TEnum) Enum.Parse(typeof(TEnum), name);
        }
    }
}
