/*
 * Formats boost values, names and icons for display. Most choices depend on the BoostKind enum
 * name: kinds ending in Percent are stored in tenths of a percent, and suffixes such as
 * LevelValue, SpeedPercent and TimerValue set the sign and format. Localized text is looked up by
 * the kind name plus a fixed suffix.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
	public static class BoostValueEx
	{
		public static string GetStringValue(this SimpleBoostValue @this)
		{
			return GetStringValue(@this.Value, @this.Kind);
		}

		public static string GetStringValue(this ulong @this, BoostKind boostKind)
		{
			// Percent kinds hold tenths of a percent, so 125 becomes "12.5%". Other kinds use
			// ToCommaString.
			return boostKind.ToString().EndsWith("Percent") ? string.Format("{0}%", ((float)@this) / 10) : @this.ToCommaString();
		}

		public static string GetSignStringValue(this ulong @this, BoostKind boostKind)
		{
			// The checks run in order and the first match wins. LevelValue kinds show no value
			// text at all.
			if (boostKind.ToString().EndsWith("LevelValue"))
			{
				return string.Empty;
			}
			if (boostKind == BoostKind.ResearchDistanceAdd)
			{
				return string.Format("{0} {1}", @this, ScriptLocalization.distance);
			}
			// This kind ends with neither TimerValue nor Percent, so it is matched exactly. A
			// fixed 300 is added to the value before time formatting.
			if (boostKind == BoostKind.TrainingSpeedTimerValue_CraftStart)
			{
				return (DataFormatEx.ToTimeString(300UL + @this, false));
			}
			if (boostKind == BoostKind.FarmProductionAdd)
			{
				// Shown with a leading minus instead of the plus used by the fallback at the end.
				return "-"+ GetStringValue(@this, boostKind);
			}
			if (boostKind.ToString().EndsWith("SpeedPercent"))
			{
				// Uses the same tenths scale as GetStringValue but adds a plus, so 50 gives "+5%".
				return string.Format("+{0}%", ((float)@this) / 10);
			}
			if (boostKind.ToString().EndsWith("TimerValue"))
			{
				return (DataFormatEx.ToTimeString(@this, false));
			}
			if (boostKind.ToString().EndsWith("TierUnlock"))
			{
				return (GetStringValue(@this, boostKind));
			}
			return "+" + GetStringValue(@this, boostKind);
		}

		public static string GetBoostName(this SimpleBoostValue @this)
		{
			var result = @this.GetLocalizedName();
			if (@this != null && @this.Kind.ToString().EndsWith("LevelValue"))
			{
				// For LevelValue kinds the localized name is a format string, and the value fills
				// its placeholder, e.g. 3 goes into {0}.
				result = string.Format(result, @this.Value);
			}
			return result;
		}

		public static string GetSignStringValue(this SimpleBoostValue @this)
		{
			return GetSignStringValue(@this.Value, @this.Kind);
		}

		public static string GetLocalizedName(this SimpleBoostValue @this)
		{
			return @this.Kind.GetLocalizedName();
		}

		public static string GetLocalizedName(this BoostKind @this)
		{
			return ScriptLocalization.Get(@this + "_Name");
		}

		/// <summary>
		/// The key is the kind name plus "Event_Desc", with no underscore before Event.
		/// </summary>
		public static string GetLocalizedEventDescription(this SimpleBoostValue @this)
		{
			return ScriptLocalization.Get(@this.Kind + "Event_Desc");
		}

		public static string GetLocalizedDescription(this SimpleBoostValue @this)
		{
			return ScriptLocalization.Get(@this.Kind + "_Desc");
		}

		public static string GetLocalizedDescription1(this SimpleBoostValue @this)
		{
			return ScriptLocalization.Get(@this.Kind + "_Desc1");
		}

		public static AsyncSprite GetBoostSprite(this BoostType @this)
		{
			string iconName;
			switch (@this)
			{
				case BoostType.Military:
					iconName = "07_damage_troops";
					break;
				case BoostType.Research:
					iconName = "marches_number";
					break;
				case BoostType.Economy:
					iconName = "received_trade_convoy";
					break;
				default:
					iconName = "undefined_troop";
					break;
			}
			return IconPreloader.LoadExternalSprite(iconName);
		}

		public static AsyncSprite GetBuildingSprite(this BuildingType @this)
		{
			var spriteName = string.Empty;
			// Building types not listed keep the empty name, which is still passed to
			// LoadExternalSprite.
			switch (@this)
			{
				case BuildingType.Quarry:
					spriteName = "44_stone_capacity";
					break;
				case BuildingType.Farm:
					spriteName = "45_food_capacity";
					break;
				case BuildingType.Mine:
					spriteName = "47_iron_capacity";
					break;
				case BuildingType.Villa:
					spriteName = "48_silver_capacity";
					break;
				case BuildingType.Sawmill:
					spriteName = "46_wood";
					break;
			}

			return IconPreloader.LoadExternalSprite(spriteName);
		}

		public static string GetBoostName(this BoostType @this)
		{
			string text;
			switch (@this)
			{
				case BoostType.Military:
					text = ScriptLocalization.Military_Name;
					break;
				case BoostType.Research:
					text = ScriptLocalization.Research_Name;
					break;
				case BoostType.Economy:
					text = ScriptLocalization.Economy_Name;
					break;
				default:
					text = ScriptLocalization.Misc_Stat;
					break;
			}

			return text;
		}

		/// <summary>
		/// Only the listed kinds map to a category. Every other kind returns Undefined, which
		/// GetBoostName shows as the misc label and GetBoostSprite as the fallback icon.
		/// </summary>
		public static BoostType GetBoostType(this BoostKind @this)
		{
			switch (@this)
			{
				case BoostKind.HpAdd:
				case BoostKind.SpdAdd:
				case BoostKind.VolumeAdd:
				case BoostKind.DamageAdd:
				case BoostKind.RaidedResourcesPercent:
				case BoostKind.DamageSoloPercent:
					return BoostType.Military;
				case BoostKind.ResearchMarchTimePercent:
				case BoostKind.ResearchRangeAdd:
					return BoostType.Research;
				case BoostKind.LumberMillProductionAdd:
				case BoostKind.StoneMineProductionAdd:
					return BoostType.Economy;
				default:
					return BoostType.Undefined;
			}
		}
	}
}
