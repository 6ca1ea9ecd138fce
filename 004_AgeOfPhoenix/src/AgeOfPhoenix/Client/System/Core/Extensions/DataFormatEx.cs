using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using I2.Loc;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    /// <summary>
    /// Text forms of numbers, amounts, percentages, durations and dates as the UI shows them, and
    /// small string helpers. Numbers use ',' between thousands and '.' before decimals in every
    /// language; dates are the device's local time. The forms that read the game's timers and
    /// clock are in DataFormatEx.Timers.cs.
    /// </summary>
    public static partial class DataFormatEx
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        private static readonly Regex RichTextTag = new Regex("<[^>]*>");

        public static string ToCommaString(this int value)
        {
            return value.ToString("#,0", Invariant);
        }

        public static string ToCommaString(this long value)
        {
            return value.ToString("#,0", Invariant);
        }

        public static string ToCommaString(this ulong value)
        {
            return value.ToString("#,0", Invariant);
        }

        /// <summary>
        /// Rounded to a whole number.
        /// </summary>
        public static string ToCommaString(this float value)
        {
            return value.ToString("#,0", Invariant);
        }

        public static string ToCommaString(this double value)
        {
            return value.ToString("#,0", Invariant);
        }

        /// <summary>
        /// An amount short enough for a resource counter: from a thousand, or with fullThousands
        /// from a million, it is given in thousands ("1.5K"), millions ("12.3M") or billions
        /// ("2B") with at most one decimal, cut rather than rounded; smaller amounts are whole
        /// ("250,000").
        /// </summary>
        public static string ToResourceString(this ulong value, bool fullThousands = true)
        {
            if (value < (fullThousands ? 1000000UL : 1000UL))
                return value.ToCommaString();

            if (value >= 1000000000UL)
                return Shorten(value, 1000000000UL, "B");
            if (value >= 1000000UL)
                return Shorten(value, 1000000UL, "M");
            return Shorten(value, 1000UL, "K");
        }

        public static string ToResourceString(this long value, bool fullThousands = true)
        {
            return value < 0
                ? "-" + ((ulong)-value).ToResourceString(fullThousands)
                : ((ulong)value).ToResourceString(fullThousands);
        }

        /// <summary>
        /// A share of one as a percentage with at most one decimal: 0.455 gives "45.5%".
        /// </summary>
        public static string ToPersentString(this float value)
        {
            return (value * 100f).ToString("0.#", Invariant) + "%";
        }

        /// <summary>
        /// A value already in percent: 10 gives "10%".
        /// </summary>
        public static string ToPersentString(this ulong value)
        {
            return value.ToString(Invariant) + "%";
        }

        /// <summary>
        /// A countdown: "m:ss" under an hour, else "h:mm:ss" with all hours counted; withDays puts
        /// whole days first ("2d 3:04:05"). A time already passed shows as "0:00".
        /// </summary>
        public static string ToTimerStr(this TimeSpan span, bool withDays = false)
        {
            if (span < TimeSpan.Zero)
                span = TimeSpan.Zero;

            string days = string.Empty;
            int hours = (int)span.TotalHours;
            if (withDays && span.Days > 0)
            {
                days = span.Days.ToString(Invariant) + ScriptLocalization.DayFormat + " ";
                hours = span.Hours;
            }

            if (hours > 0 || days.Length != 0)
                return string.Format(Invariant, "{0}{1}:{2:00}:{3:00}", days, hours, span.Minutes, span.Seconds);
            return string.Format(Invariant, "{0}:{1:00}", span.Minutes, span.Seconds);
        }

        public static string ToTimerStr(this ulong seconds, bool withDays = false)
        {
            return TimeSpan.FromSeconds(seconds).ToTimerStr(withDays);
        }

        /// <summary>
        /// A duration in words, largest unit first, leaving out units that are zero: "1w 2d 3h"
        /// with the short unit texts, "1 week 2 days" with the long ones, whose singular, few and
        /// many forms are picked by the number. A zero duration is zero seconds.
        /// </summary>
        public static string ToTimeString(this TimeSpan span, bool longLocalization = false)
        {
            if (span < TimeSpan.Zero)
                span = TimeSpan.Zero;

            var parts = new List<string>();
            AddTimePart(parts, span.Days / 7, longLocalization, ScriptLocalization.WeekFormat,
                ScriptLocalization.WeekFormatLongSingle, ScriptLocalization.WeekFormatLongFew, ScriptLocalization.WeekFormatLong);
            AddTimePart(parts, span.Days % 7, longLocalization, ScriptLocalization.DayFormat,
                ScriptLocalization.DayFormatLongSingle, ScriptLocalization.DayFormatLongFew, ScriptLocalization.DayFormatLong);
            AddTimePart(parts, span.Hours, longLocalization, ScriptLocalization.HourFormat,
                ScriptLocalization.HourFormatLongSingle, ScriptLocalization.HourFormatLongFew, ScriptLocalization.HourFormatLong);
            AddTimePart(parts, span.Minutes, longLocalization, ScriptLocalization.MinuteFormat,
                ScriptLocalization.MinuteFormatLongSingle, ScriptLocalization.MinuteFormatLongFew, ScriptLocalization.MinuteFormatLong);
            if (span.Seconds != 0 || parts.Count == 0)
            {
                parts.Add(TimePart(span.Seconds, longLocalization, ScriptLocalization.SecondFormat,
                    ScriptLocalization.SecondFormatLongSingle, ScriptLocalization.SecondFormatLongFew, ScriptLocalization.SecondFormatLong));
            }
            return string.Join(" ", parts.ToArray());
        }

        public static string ToTimeString(this ulong seconds, bool longLocalization = false)
        {
            return TimeSpan.FromSeconds(seconds).ToTimeString(longLocalization);
        }

        public static string ToTimeString(this long seconds, bool longLocalization = false)
        {
            return TimeSpan.FromSeconds(seconds).ToTimeString(longLocalization);
        }

        /// <summary>
        /// UTC ticks as the local date, "dd.MM.yyyy".
        /// </summary>
        public static string ToDayMonthYearString(this long utcTicks)
        {
            return ToLocal(utcTicks).ToString("dd.MM.yyyy", Invariant);
        }

        /// <summary>
        /// UTC ticks as the local time of day, "HH:mm".
        /// </summary>
        public static string ToHourMinutString(this long utcTicks)
        {
            return ToLocal(utcTicks).ToString("HH:mm", Invariant);
        }

        public static string ToDateTimeString(this long utcTicks)
        {
            return ToLocal(utcTicks).ToString("dd.MM.yyyy HH:mm", Invariant);
        }

        /// <summary>
        /// The countdown to a moment given in UTC ticks; empty once it has passed.
        /// </summary>
        public static string ToLocalUtcTimeString(this long utcTicks)
        {
            TimeSpan left = TimeSpan.FromTicks(utcTicks - DateTime.UtcNow.Ticks);
            return left > TimeSpan.Zero ? left.ToTimerStr(true) : string.Empty;
        }

        /// <summary>
        /// "#RRGGBB", for rich-text colour tags.
        /// </summary>
        public static string ToRGBHex(this UnityEngine.Color color)
        {
            return ((UnityEngine.Color32)color).ToRGBHex();
        }

        public static string ToRGBHex(this UnityEngine.Color32 color)
        {
            return string.Format(Invariant, "#{0:X2}{1:X2}{2:X2}", color.r, color.g, color.b);
        }

        /// <summary>
        /// A resource name as it is stored: words in lower case joined by '_', so "AvatarMale1"
        /// gives "avatar_male1" and "account_Facebook" gives "account_facebook".
        /// </summary>
        public static string ToUnderscore(this string value)
        {
            var result = new StringBuilder(value.Length + 8);
            for (int i = 0; i < value.Length; i++)
            {
                char ch = value[i];
                if (char.IsUpper(ch) && i > 0 && (char.IsLower(value[i - 1]) || char.IsDigit(value[i - 1])))
                    result.Append('_');
                result.Append(char.ToLowerInvariant(ch));
            }
            return result.ToString();
        }

        /// <summary>
        /// Drops the invisible end marks ('\0', zero-width space) that typed names can end with.
        /// </summary>
        public static string RemoveEndSymbol(this string value)
        {
            return string.IsNullOrEmpty(value) ? value : value.TrimEnd('\0', '\u200B');
        }

        /// <summary>
        /// Spaces become no-break spaces, so a name is never wrapped inside.
        /// </summary>
        public static string ToNoBreakSpaces(this string value)
        {
            return value == null ? null : value.Replace(' ', '\u00A0');
        }

        /// <summary>
        /// The text without its rich-text tags.
        /// </summary>
        public static string ToNonRichString(this string value)
        {
            return value == null ? null : RichTextTag.Replace(value, string.Empty);
        }

        /// <summary>
        /// The translation of a localization term.
        /// </summary>
        public static string Get(this string term)
        {
            return ScriptLocalization.Get(term);
        }

        public static string Localize(this string term)
        {
            return ScriptLocalization.Get(term);
        }

        private static string Shorten(ulong value, ulong unit, string suffix)
        {
            double shortened = Math.Floor(value * 10.0 / unit) / 10.0;
            return shortened.ToString("0.#", Invariant) + suffix;
        }

        private static DateTime ToLocal(long utcTicks)
        {
            return new DateTime(utcTicks, DateTimeKind.Utc).ToLocalTime();
        }

        private static void AddTimePart(List<string> parts, int value, bool longLocalization, string shortFormat,
            string single, string few, string many)
        {
            if (value != 0)
                parts.Add(TimePart(value, longLocalization, shortFormat, single, few, many));
        }

        /// <summary>
        /// Long unit texts follow the plural rule of the languages that have three forms: 1, 21,
        /// 31... take the singular; 2-4, 22-24... the few form; the rest the many form.
        /// </summary>
        private static string TimePart(int value, bool longLocalization, string shortFormat, string single, string few, string many)
        {
            string number = value.ToString(Invariant);
            if (!longLocalization)
                return number + shortFormat;

            int lastTwo = value % 100;
            int last = value % 10;
            string unit = last == 1 && lastTwo != 11
                ? single
                : last >= 2 && last <= 4 && (lastTwo < 12 || lastTwo > 14) ? few : many;
            return number + " " + unit;
        }
    }
}
