/*
 * Extension methods on CampaignActState turn an act's chapter, act id, kind, goal and points into
 * localized task and button text, decide whether the act offers an in-game action, and parse its
 * ids and progress for display. Text lookups build localization keys from the chapter and act ids,
 * then place the act's Goal into the text for chosen kinds. Private helpers move between the city
 * and kingdom game states or open tabs of the watchtower window.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
	public static partial class CampaignActStateEx
	{
		public static string GetTask(this CampaignActState @this)
		{
			// The key is built from both ids, so ChapterId "2" and ActId.Id "5" give
			// "Chapter2_Act5_Task". Only the kinds listed below get Goal formatted into the text;
			// any other kind returns the looked-up text unchanged.
			var task = ScriptLocalization.Get(string.Format("Chapter{0}_Act{1}_Task", @this.ChapterId, @this.ActId.Id));
			switch ((CampaignActKindEnum)@this.Descriptor.ActKind)
            {
                case CampaignActKindEnum.A_HaveBuilding:
                case CampaignActKindEnum.A_DoResearch:
                case CampaignActKindEnum.KingdomActTookCampaignLocation:
                case CampaignActKindEnum.KingdomActInvadersDestroyed:
                case CampaignActKindEnum.AttackFieldOrTownHall:
                case CampaignActKindEnum.DefendFieldOrTownHall:
                case CampaignActKindEnum.AnswerSomething:
                case CampaignActKindEnum.CampaignRating:
                case CampaignActKindEnum.CampaignPowerRating:
                    return string.Format(task, @this.Goal);
            }

			return task;
		}

		/// <summary>
		/// The short text fills in Goal for a different set of kinds than GetTask. A_KillSpecificMonsters is
		/// added here, and CampaignRating is left out.
		/// </summary>
		public static string GetShortTask(this CampaignActState @this)
		{
			// Same key scheme as GetTask with a "_Short" suffix, for example
			// "Chapter2_Act5_Task_Short".
			var task = ScriptLocalization.Get(string.Format("Chapter{0}_Act{1}_Task_Short", @this.ChapterId, @this.ActId.Id));
			switch ((CampaignActKindEnum)@this.Descriptor.ActKind)
			{
				case CampaignActKindEnum.A_HaveBuilding:
				case CampaignActKindEnum.A_DoResearch:
				case CampaignActKindEnum.KingdomActTookCampaignLocation:
				case CampaignActKindEnum.A_KillSpecificMonsters:
				case CampaignActKindEnum.KingdomActInvadersDestroyed:
				case CampaignActKindEnum.AttackFieldOrTownHall:
				case CampaignActKindEnum.DefendFieldOrTownHall:
                case CampaignActKindEnum.AnswerSomething:
                case CampaignActKindEnum.CampaignPowerRating:
					return string.Format(task, @this.Goal);
			}

			return task;
		}

		public static string GetActionButtonText(this CampaignActState @this)
		{
			// The key is the enum member name plus a suffix, for example
			// "A_HaveBuilding_ActionButtonText", so renaming an enum member changes the key.
			var actionButtonText = (CampaignActKindEnum)@this.Descriptor.ActKind + "_ActionButtonText";
			return ScriptLocalization.Get(actionButtonText);
		}

		public static bool NeedInternalAction(this CampaignActState @this)
		{
			// An act without an internal action never needs one, whatever its kind.
			if (@this.InternalAction() == null)
				return false;

            // While the tutorial is enabled, these four kinds return true at once, because the
            // condition was just checked; every other kind falls through to the general list.
            if(Game.State.CampaignManager.IsTutorialEnabled())
            {
                switch ((CampaignActKindEnum) @this.Descriptor.ActKind)
                {
                    case CampaignActKindEnum.A_FarmAny:
                    case CampaignActKindEnum.A_KillSpecificMonsters:
                    case CampaignActKindEnum.A_HaveBuilding:
                    case CampaignActKindEnum.A_HaveArmy:
                        return Game.State.CampaignManager.IsTutorialEnabled();
                }
            }

			// Outside that tutorial case, only the kinds listed here need an action; any other
			// kind returns false.
			switch ((CampaignActKindEnum)@this.Descriptor.ActKind)
			{
				case CampaignActKindEnum.A_HaveBuilding:
				case CampaignActKindEnum.A_FarmAny:
				case CampaignActKindEnum.A_DoResearch:
				case CampaignActKindEnum.KingdomActWatchtower:
				case CampaignActKindEnum.A_KillSpecificMonsters:
				case CampaignActKindEnum.A_HaveArmy:
				case CampaignActKindEnum.KingdomActDragonExpert:
				case CampaignActKindEnum.KingdomActInvadersDestroyed:
				case CampaignActKindEnum.KingdomActBuildingMaster:
				case CampaignActKindEnum.KingdomActTreasureMap:
                case CampaignActKindEnum.KingdomActTookCampaignLocation:
				case CampaignActKindEnum.AttackFieldOrTownHall:
				case CampaignActKindEnum.DefendFieldOrTownHall:
				case CampaignActKindEnum.AnswerSomething:
				case CampaignActKindEnum.CampaignRating:
				case CampaignActKindEnum.CampaignPowerRating:
				case CampaignActKindEnum.KingdomActDragonTame:
					return true;
			}

			return false;
		}

		private static void GoToKingdom()
		{
			// From the city this switches to the kingdom; when already in the kingdom it closes
			// all open UI so the kingdom view is shown; in any other state it does nothing.
			if (Game.Manager.CurrentState == GameState.City)
				Game.Manager.SwitchState(GameState.Kingdom);
			else if (Game.Manager.CurrentState == GameState.Kingdom)
				Game.UI.Manager.CloseAll();
		}

		private static void GoToCity()
		{
			// Mirror of GoToKingdom with the two states swapped.
			if (Game.Manager.CurrentState == GameState.Kingdom)
				Game.Manager.SwitchState(GameState.City);
			else if (Game.Manager.CurrentState == GameState.City)
				Game.UI.Manager.CloseAll();
		}

		public static int GetId(this CampaignActState @this)
		{
			var id = -1;
			// TryParse writes 0 into id when parsing fails, so a non-numeric or null Id returns 0.
			int.TryParse(@this.ActId.Id, out id);
			return id;
		}

		public static int GetChapterIndex(this CampaignActState @this)
		{
			int index;
			int.TryParse(@this.ChapterId, out index);

			// Turns the one-based chapter number into a zero-based index: "3" gives 2, and an
			// unparsable ChapterId gives -1.
			return index - 1;
		}

		public static float GetProgress(this CampaignActState @this)
		{
			// A zero goal returns 0 and avoids dividing by zero. Otherwise 30 points of a 120 goal
			// give 0.25; the result is not clamped, so points above the goal give more than 1.
			if (@this.CurrentPoints == 0 || @this.Goal == 0)
				return 0.0f;

			return (float) @this.CurrentPoints / (float) @this.Goal;
		}

		private static void OpenTowerOfDreams()
		{
			// Opens tab 1 of the watchtower window filtered to towns; the two helpers below open
			// the same tab for invaders and satellites.
			Game.UI.GetTab<Watchtower_NavigatorTab>(WindowId.Watchtower, 1)
				.Open(ELocationType.Town);
		}

		private static void OpenCaptains()
		{
			Game.UI.GetTab<Watchtower_NavigatorTab>(WindowId.Watchtower, 1)
				.Open(ELocationType.Invader);
		}

		private static void OpenResources()
		{
			Game.UI.GetTab<Watchtower_NavigatorTab>(WindowId.Watchtower, 1)
				.Open(ELocationType.Satellite);
		}
	}
}
