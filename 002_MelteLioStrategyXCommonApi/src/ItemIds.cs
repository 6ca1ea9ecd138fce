/*
 * Stores an item's identity as one interned string: the kind name, then an optional run of uid
 * digits, then an optional underscore followed by a number with an optional one-letter unit, as in
 * "Food12_3" or "Food_5K". The Make overloads and the GetWith methods build such strings. The
 * ItemId properties parse each part back out of Str on every call: Kind from the leading name, Uid
 * from the digits before the underscore, and Number, NumberText and NumberSuffix from the text
 * after it. SuffixedToNumber turns unit-suffixed text such as "1.5K" or "2h" into whole numbers.
 * ItemIds holds ready-made ids and the resource kind list.
 */
using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Annotations;

namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// The struct holds only the string, so equal text means equal fields. Each property below
    /// re-parses it rather than caching anything. default(ItemId) bypasses both constructors and
    /// leaves Str null.
    /// </summary>
    public struct ItemId
    {
        /// <summary>
        /// The static constructor fills this map once, and after that Kind only reads it.
        /// </summary>
        private static readonly Dictionary<string, ItemKind> _strToItemKind = new Dictionary<string, ItemKind>();
  
        static ItemId()
        {
            // Each name is paired with its position cast to byte, so the map is right only while
            // the enum's values are consecutive from zero.
            var names = Enum.GetNames(typeof (ItemKind));
            for (var i = 0; i < names.Length; i++)
                _strToItemKind.Add(names[i], (ItemKind) (byte) i);
        }

        /// <summary>
        /// This goes through the string constructor, so the member name is capitalized and interned
        /// like any other id.
        /// </summary>
        public ItemId(ItemKind itemKind)
            : this(itemKind.ToString())
        {
        }

        public ItemId(string id)
        {
            // Null is rejected here. An empty string passes this check and then fails when its
            // first character is read.
            if (id == null) throw new ArgumentException("ItemId can not be null");

            var capitalizedId = id;
            // Only the first letter is upper-cased, so "food_3" becomes "Food_3" and matches the
            // enum name that Kind looks up. The rest of the text is kept as given.
            if (char.IsLower(capitalizedId[0])) capitalizedId = char.ToUpper(capitalizedId[0]) + capitalizedId.Substring(1);

            // Interning makes every ItemId with the same text share one string instance.
            Str = string.Intern(capitalizedId);
        }

        public string Str { get; }

        public ItemKind Kind
        {
            get
            {
                // The kind name is the prefix up to the first digit or underscore, so "Food12_3"
                // and "Food_3" both give "Food".
                var i = 0;
                for (; i < Str.Length; i++)
                {
                    var c = Str[i];
                    if (char.IsDigit(c) || c == '_') break;
                }

                var kindStr = Str.Substring(0, i);

                ItemKind itemKind;
                // When the prefix is not an enum name, TryGetValue leaves itemKind at
                // default(ItemKind), so an unknown id never throws here.
                _strToItemKind.TryGetValue(kindStr, out itemKind);

                return itemKind;
            }
        }

        /// <summary>
        /// Rarity reuses the number after the underscore, which GetWithRarity and Make(item,
        /// rarity) write as the rarity's integer value. For example, "Iron_2" gives rarity value 2.
        /// </summary>
        public ItemRarityKind Rarity => (ItemRarityKind) (int) Number;

        public uint Uid
        {
            get
            {
                // Digits before the first underscore build a decimal number and letters are
                // skipped, so "Food12_3" gives 12. An id with no digits before the underscore
                // gives 0.
                uint res = 0;
                foreach (var c in Str)
                {
                    if (c == '_') return res;
                    if (c < '0' || c > '9') continue;
                    res *= 10;
                    res += (uint) (c - '0');
                }

                return res;
            }
        }

        public string CroppedId
        {
            get
            {
                // This returns everything before the first underscore, so "Food12_3" gives
                // "Food12". Without an underscore the whole string comes back.
                for (var i = 0; i < Str.Length; i++)
                    if (Str[i] == '_') return Str.Substring(0, i);

                return Str;
            }
        }

        public ulong Number
        {
            get
            {
                for (var i = 0; i < Str.Length; i++)
                    if (Str[i] == '_')
                    {
                        // Only the first underscore splits the string; all text after it,
                        // including any later underscore, goes to SuffixedToNumber.
                        var numberStr = Str.Substring(i + 1);
                        return SuffixedToNumber(numberStr);
                    }

                return 0;
            }
        }

        public string NumberText
        {
            get
            {
                for (var i = 0; i < Str.Length; i++)
                    if (Str[i] == '_') return Str.Substring(i + 1);
                return string.Empty;
            }
        }

        public char NumberSuffix
        {
            get
            {
                for (var i = 0; i < Str.Length; i++)
                    if (Str[i] == '_')
                    {
                        // The suffix is the last character of the whole string, and it is checked
                        // only when an underscore exists. So "Food_5K" gives 'K', while "Food_5"
                        // and "Food" both give '\0'.
                        var ch = Str[Str.Length - 1];
                        if (!char.IsDigit(ch)) return ch;
                        break;
                    }

                return '\0';
            }
        }

        public static ulong SuffixedToNumber(string numberStr)
        {
            // Digits and periods are read from the start, with the integer part and the fractional
            // digits kept apart. Any period after the first just keeps reading into the fraction.
            ulong mainNumber = 0;
            ulong afterPeriod = 0;
            ulong afterPeriodDigits = 0;
            var isAfterPeriod = false;
            for (var i = 0; i < numberStr.Length; i++)
            {
                // Reading stops at the first character that is neither a digit nor a period, so a
                // unit letter ends the number.
                if (!char.IsDigit(numberStr[i]) && numberStr[i] != '.') break;
                if (numberStr[i] == '.') isAfterPeriod = true;
                else if (isAfterPeriod)
                {
                    afterPeriod *= 10;
                    afterPeriod += (ulong) (numberStr[i] - '0');
                    afterPeriodDigits++;
                }
                else
                {
                    mainNumber *= 10;
                    mainNumber += (ulong) (numberStr[i] - '0');
                }
            }
            
            // The unit is the last character of the string. "1.5K" gives 1500, "2h" gives 7200,
            // "3d" gives 259200, and an empty string gives 0.
            switch (numberStr.Length != 0 ? numberStr[numberStr.Length - 1] : ' ')
            {
                // 'K' and 'k' both mean thousands, but 'M' means millions and 'm' means minutes.
                case 'K':
                case 'k':
                    return MakeResult(mainNumber, afterPeriod, afterPeriodDigits, 1000);
                case 'M':
                    return MakeResult(mainNumber, afterPeriod, afterPeriodDigits, 1000 * 1000);
                case 'B':
                    return MakeResult(mainNumber, afterPeriod, afterPeriodDigits, 1000 * 1000 * 1000);
                // 's' and 'p' drop any fraction and return only the integer part, as an unknown or
                // missing unit does, so "1.5s" gives 1.
                case 's':
                    return mainNumber;
                case 'm':
                    return MakeResult(mainNumber, afterPeriod, afterPeriodDigits, 60);
                case 'h':
                    return MakeResult(mainNumber, afterPeriod, afterPeriodDigits, 60 * 60);
                case 'd':
                    return MakeResult(mainNumber, afterPeriod, afterPeriodDigits, 60 * 60 * 24);
                case 'p':
                    return mainNumber;
            }

            return mainNumber;
        }

        private static ulong MakeResult(ulong number, ulong afterPeriod, ulong afterPeriodDigits, ulong multiplier)
        {
            // A zero fraction skips the division. Otherwise the fraction is scaled by its digit
            // count, so "0.05K" gives 5*1000/100 = 50 and "1.333K" gives 1000 + 333000/1000 =
            // 1333, with any remainder truncated.
            if (afterPeriod == 0) return number * multiplier;
            var divider = (ulong) Math.Pow(10, afterPeriodDigits);
            return number*multiplier + afterPeriod*multiplier/divider;
        }
        
        [Pure]
        public override string ToString()
        {
            return Str;
        }

        public ItemId GetWithRarity(ItemRarityKind rarity)
        {
            // Kind and uid are kept from CroppedId and only the part after the underscore is
            // replaced, so "Food12_3" with rarity value 1 gives "Food12_1".
            return new ItemId(CroppedId + "_" + (int)rarity);
        }

        public ItemId GetWithNumber(ulong number)
        {
            return new ItemId(CroppedId + "_" + number);
        }


        public static ItemId Make(ItemKind item)
        {
            return new ItemId(item.ToString());
        }

        public static ItemId Make(ItemKind item, uint uid)
        {
            // The uid follows the kind name with no separator, which is how Kind and Uid later
            // tell them apart: Food with uid 12 gives "Food12".
            return new ItemId(item.ToString() + uid);
        }

        public static ItemId Make(ItemKind item, ItemRarityKind rarity)
        {
            return new ItemId(item + "_" + (int) rarity);
        }

        public static ItemId Make(ItemKind item, ulong count, Pf pf)
        {
            // Unless pf is Pf._, its string form is appended after the count, where NumberSuffix
            // and SuffixedToNumber read it.
            if (pf == Pf._)
                return new ItemId(item + "_" + count);
            return new ItemId(item + "_" + count + pf);
        }

        public static ItemId Make(ItemKind item, uint uid, ItemRarityKind rarity)
        {
            // The empty string makes the expression a string concatenation from the first operand,
            // so uid is written as digits right after the kind name.
            return new ItemId(item + "" + uid + "_" + (int) rarity);
        }

        public static ItemId Make(ItemKind item, uint uid, ulong count, Pf pf)
        {
            if (pf == Pf._)
                return new ItemId(item + "" + uid + "_" + count);
            return new ItemId(item + "" + uid + "_" + count + pf);
        }
    }

    public static class ItemIdEx
    {
        public static InventoryItemId ToInventoryItem(this ItemId itemId)
        {
            // Only the id string is carried into the new InventoryItemId.
            return new InventoryItemId {Id = itemId.Str};
        }
    }

    /// <summary>
    /// Each shared id is built once, when the type is first used, through the enum constructor.
    /// </summary>
    public static class ItemIds
    {
        public static readonly ItemId Unknown = new ItemId(ItemKind.Unknown);

        public static readonly ItemId Food = new ItemId(ItemKind.Food);
        public static readonly ItemId Stone = new ItemId(ItemKind.Stone);
        public static readonly ItemId Iron = new ItemId(ItemKind.Iron);
        public static readonly ItemId Wood = new ItemId(ItemKind.Wood);

        public static readonly ItemId Silver = new ItemId(ItemKind.Silver);
        public static readonly ItemId Gold = new ItemId(ItemKind.Gold);

        public static readonly ItemId Drafts = new ItemId(ItemKind.Drafts);

        public static readonly ItemId XP = new ItemId(ItemKind.XP);
        public static readonly ItemId Energy = new ItemId(ItemKind.Energy);
        public static readonly ItemId Influence = new ItemId(ItemKind.Influence);
        public static readonly ItemId VipPoints = new ItemId(ItemKind.VipPoints);
        public static readonly ItemId HeroSkillPoints = new ItemId(ItemKind.HeroSkillPoints);
        public static readonly ItemId HeroInvaderSkillPoints = new ItemId(ItemKind.HeroSkillPointsInvaders);
        
        public static readonly ItemId CardRefreshDailyQuest = new ItemId(ItemKind.CardRefreshDailyQuest);
        public static readonly ItemId CardRefreshClanQuest = new ItemId(ItemKind.CardRefreshClanQuest);
        public static readonly ItemId CardRefreshVipQuest = new ItemId(ItemKind.CardRefreshVipQuest);
        public static readonly ItemId CardDeleteBuilding = new ItemId(ItemKind.CardDeleteBuilding);
        public static readonly ItemId CardChangeHeroName = new ItemId(ItemKind.CardChangeHeroName);
        public static readonly ItemId CardChangeHero = new ItemId(ItemKind.CardChangeHero);
        public static readonly ItemId CardChangePlayerName = new ItemId(ItemKind.CardChangePlayerName);
        public static readonly ItemId CardChangePlayerAvatar = new ItemId(ItemKind.CardChangePlayerAvatar);
        public static readonly ItemId CardChangeCityName = new ItemId(ItemKind.CardChangeCityName);
        public static readonly ItemId CardRecallMarch = new ItemId(ItemKind.CardRecallMarch);
        public static readonly ItemId CardTeleportCity = new ItemId(ItemKind.CardTeleport);
        public static readonly ItemId LoyaltyPoints = new ItemId(ItemKind.LoyaltyPoints);
        public static readonly ItemId CardMoveToDifferentKingdom = new ItemId(ItemKind.CardMoveToDifferentKingdom);
        public static readonly ItemId PrestigePoints = new ItemId(ItemKind.PrestigePoints);

        /// <summary>
        /// Silver counts as a resource here while Gold does not, and Resources lists the same five
        /// kinds.
        /// </summary>
        public static bool IsResourceType(ItemId itemId)
        {
            return itemId.Kind == ItemKind.Food ||
                   itemId.Kind == ItemKind.Wood ||
                   itemId.Kind == ItemKind.Stone ||
                   itemId.Kind == ItemKind.Iron ||
                   itemId.Kind == ItemKind.Silver;
        }

        /// <summary>
        /// A new array is built on each read, so a caller can change its copy without affecting
        /// others.
        /// </summary>
        public static ItemKind[] Resources => new[]
        {
            ItemKind.Food, ItemKind.Wood, ItemKind.Iron, ItemKind.Stone, ItemKind.Silver
        };
    }
}
