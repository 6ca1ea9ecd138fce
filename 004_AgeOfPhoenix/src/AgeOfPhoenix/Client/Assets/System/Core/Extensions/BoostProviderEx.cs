/*
 * Gives the display name of a boost's source. Building, equipment, research and talent providers
 * are named after the item they point to, looked up through game data and, for equipment, the
 * current game state. Any other provider kind falls back to a generic name built from the kind
 * itself.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions
{
	public static class BoostProviderEx
	{
		public static string GetLocalizedName(this BoostProviderId boostId)
		{
			switch ((ProviderKind) boostId.ProviderKind)
			{
				case ProviderKind.BuildingProvider:
					return LocalizationExt.GetLocalizedName(boostId.BuildingTypeWithCellId.BuildingType);
				case ProviderKind.HeroEquipmentProvider:
					// The item is found in the current game state by its unique id, and its
					// cropped id then selects the shared item descriptor that holds the name.
					var equipmentItem = Game.State.Equipment.GetEx(boostId.EquipmentItemUID);
					return LocalizationExt.GetLocalizedName(Game.Data.GetEquipmentItemDescriptor(equipmentItem.CroppedId()));
				case ProviderKind.ResearchProvider:
					return LocalizationExt.GetLocalizedName(Game.Data.GetDescriptorForResearch(boostId.ResearchId.Id));
				case ProviderKind.HeroTalentProvider:
					return LocalizationExt.GetLocalizedName(Game.Data.GetDescriptorForTalent(boostId.TalentId));
				default:
					return ((ProviderKind) boostId.ProviderKind).GetLocalizedName();
			}
		}

		public static string GetLocalizedName(this ProviderKind kind)
		{
			// The key is the enum name plus "_Name", so ResearchProvider gives "ResearchProvider_Name".
			return ScriptLocalization.Get(kind + "_Name");
		}
	}
}
