/*
 * Turns names and ints into enum members and gives the caller's default for any value the enum
 * does not declare. The int overload goes through TryConvertToEnum, which also reports whether the
 * value was declared.
 */
using System;

namespace MelteLio.StrategyX.Common.Utils
{
    /// <summary>
    /// Converts names and numbers to enum members, giving the caller's default for anything the
    /// enum does not declare.
    /// </summary>
    public static class EnumUtils
    {
        public static TEnum ToEnum<TEnum>(string name, TEnum defaultValue) where TEnum : struct
        {
            TEnum result;
            // The match is case-sensitive, and a numeric string such as "7" parses even when no
            // member has that value.
            return Enum.TryParse(name, out result) ? result : defaultValue;
        }

        public static TEnum ToEnum<TEnum>(this int value, TEnum defaultValue) where TEnum : struct
        {
            TEnum result;
            TryConvertToEnum(value, defaultValue, out result);
            return result;
        }

        public static bool TryConvertToEnum<TEnum>(int value, TEnum defaultValue, out TEnum result) where TEnum : struct
        {
            var converted = Enum.ToObject(typeof(TEnum), value);
            // Only an exact declared value passes: for AllianceHallState, 2 gives the
            // deconstructing member, while 3 gives the default.
            if (Enum.IsDefined(typeof(TEnum), converted))
            {
                result = (TEnum) converted;
                return true;
            }

            result = defaultValue;
            return false;
        }
    }
}
