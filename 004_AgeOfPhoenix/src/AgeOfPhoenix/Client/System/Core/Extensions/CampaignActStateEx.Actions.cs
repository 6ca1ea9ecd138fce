using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
	/// <summary>
	/// The act's action button: where it takes the player for each act kind. During the campaign
	/// tutorial the act is handed to the tutorial, which points at the target itself.
	/// </summary>
	public static partial class CampaignActStateEx
	{
		/// <summary>
		/// Built when called and run on click, like CampaignQuestStateEx.InternalAction. Returns
		/// null for kinds with no action, which hides the button.
		/// </summary>
		public static Action InternalAction(this CampaignActState @this)
		{
			var kind = (CampaignActKindEnum)@this.Descriptor.ActKind;
			if (Game.State.CampaignManager.IsTutorialEnabled())
			{
				switch (kind)
				{
					case CampaignActKindEnum.A_HaveBuilding:
						return () =>
						{
							GoToCity();
							Game.UI.Manager.NotifyOnTutorialAction(@this);
							Game.UI.Manager.CloseAll();
						};
					case CampaignActKindEnum.A_FarmAny:
					case CampaignActKindEnum.A_KillSpecificMonsters:
					case CampaignActKindEnum.A_HaveArmy:
						return () =>
						{
							Game.UI.Manager.CloseAll();
							Game.UI.Manager.NotifyOnTutorialAction(@this);
						};
				}
			}

			switch (kind)
			{
				case CampaignActKindEnum.A_HaveBuilding:
					return GoToCity;
				case CampaignActKindEnum.A_DoResearch:
					return Game.UI.Manager.GetTab(WindowId.Academy, 1).Open;
				case CampaignActKindEnum.A_HaveArmy:
					return Game.UI.Manager.GetTab(WindowId.BarracksWide, 1).Open;
				case CampaignActKindEnum.A_FarmAny:
					return GoToKingdom;
				case CampaignActKindEnum.A_KillSpecificMonsters:
					return OpenCaptains;
				default:
					return null;
			}
		}
	}
}
