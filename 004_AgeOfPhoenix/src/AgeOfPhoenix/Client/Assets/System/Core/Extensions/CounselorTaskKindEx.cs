namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions {
	using global::System;
	using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
	using AgeOfPhoenix.Client.System.Scripts;
	using I2.Loc;
	using MelteLio.StrategyX.Common.Api;
	using UnityEngine;

	/// <summary>
	/// What the counselor shows for a task: its text and icon, named after the task, and the
	/// button that takes the player where the task is done.
	/// </summary>
	public static class CounselorTaskKindEx {
		/// <summary>
		/// The stem of the task's text key and icon name, e.g. "CounselorTaskArmy" for Train.
		/// </summary>
		private static string GetKey(this CounselorTaskKind @this) {
			switch (@this) {
				case CounselorTaskKind.Alliance:
					return "CounselorTaskAlliance";
				case CounselorTaskKind.Build:
					return "CounselorTaskBuilding";
				case CounselorTaskKind.Research:
					return "CounselorTaskResearch";
				case CounselorTaskKind.March:
					return "CounselorTaskMarches";
				case CounselorTaskKind.Monster:
					return "CounselorTaskMonsters";
				case CounselorTaskKind.HeroSkills:
					return "CounselorTaskHero";
				case CounselorTaskKind.Train:
					return "CounselorTaskArmy";
				case CounselorTaskKind.Beast:
					return "CounselorTaskBeast";
				case CounselorTaskKind.FuseMaterials:
					return "CounselorTaskForgeCombine";
				case CounselorTaskKind.Craft:
					return "CounselorTaskForgeCraft";
				case CounselorTaskKind.FuseGems:
					return "CounselorTaskWorkshopFuse";
				case CounselorTaskKind.GemsInsert:
					return "CounselorTaskWorkshopInsert";
				case CounselorTaskKind.Ladder:
					return "CounselorTaskTournament";
				default:
					return "CounselorTask" + @this;
			}
		}

		public static string GetLocalizedDesc(this CounselorTaskKind @this) {
			return ScriptLocalization.Get(@this.GetKey() + "_Desc");
		}

		public static AsyncSprite LoadIcon(this CounselorTaskKind @this) {
			return IconPreloader.LoadExternalSprite(@this.GetKey());
		}

		/// <summary>
		/// None of the tasks is paid for with gold, so every button has the plain look.
		/// </summary>
		public static bool IsGoldButton(this CounselorTaskKind @this) {
			return false;
		}

		/// <summary>
		/// Built when called and run on click; null for a task with no place to go, which hides the
		/// button.
		/// </summary>
		public static Action GetButtonAction(this CounselorTaskKind @this) {
			switch (@this) {
				case CounselorTaskKind.Alliance:
					return Game.State.AlliancesManager.OpenAllianceTab;
				case CounselorTaskKind.Build:
					return GoToCity;
				case CounselorTaskKind.Research:
					return () => Game.UI.GetTab(WindowId.Academy, 1).Open();
				case CounselorTaskKind.March:
					return GoToKingdom;
				case CounselorTaskKind.Monster:
					return () => Game.UI.GetTab<Watchtower_NavigatorTab>(WindowId.Watchtower, (int)Watchtower_NavigatorTab.Tabs.Locations).Open(ELocationType.Invader);
				case CounselorTaskKind.HeroSkills:
					return () => Game.UI.GetTab(WindowId.HeroSkills).Open();
				case CounselorTaskKind.Train:
					return () => Game.UI.GetTab(WindowId.BarracksWide, 1).Open();
				case CounselorTaskKind.Beast:
					return () => Game.UI.GetTab(WindowId.Menagerie, 1).Open();
				case CounselorTaskKind.FuseMaterials:
					return () => Game.UI.GetTab(WindowId.Forge, 1).Open();
				case CounselorTaskKind.Craft:
					return () => Game.UI.GetTab(WindowId.Forge, 2).Open();
				case CounselorTaskKind.FuseGems:
					return () => Game.UI.GetTab(WindowId.Workshop, 1).Open();
				case CounselorTaskKind.GemsInsert:
					return () => Game.UI.GetTab(WindowId.Workshop, 2).Open();
				case CounselorTaskKind.Ladder:
					return () => Game.UI.GetTab(WindowId.Events).Open();
				default:
					return null;
			}
		}

		private static void GoToCity() {
			if (Game.Manager.CurrentState == GameState.Kingdom)
				Game.Manager.SwitchState(GameState.City);
			else
				Game.UI.Manager.CloseAll();
		}

		private static void GoToKingdom() {
			if (Game.Manager.CurrentState == GameState.City)
				Game.Manager.SwitchState(GameState.Kingdom);
			else
				Game.UI.Manager.CloseAll();
		}
	}
}
