/*
 * Fills a popup describing a kingdom from a KingdomInfoCropped: its name, population, average top
 * influence, creation date and top alliance. Show accepts only that type and initializes the
 * alliance widget when a top alliance exists. Init then works out which action the popup offers
 * before the base popup is shown. The action is one of three kinds, and when migration is blocked
 * it comes with a list of localized reasons.
 */
using System.Collections.Generic;
using Binding;
using JetBrains.Annotations;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using I2.Loc;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class KingdomInfoContent : PopupContent
	{
		[SerializeField]
		private GenericAllianceInfoWidget _allianceInfoWidget;

		private KingdomInfoCropped _kingdomInfo;

		public enum KingdomActionKind
		{
			CanMigrate,
			CanNotMigrate,
			IsMyKingdom
		}

		[Bindable]
		private string KingdomName
		{
			get { return _kingdomInfo.KingdomId.GetKingdomLocalizedName(); }
		}

		[Bindable]
		private bool ShowTopAlliance
		{
			get { return _kingdomInfo.TopAlliance != null; }
		}

		[Bindable]
		private string Influence
		{
			get { return _kingdomInfo.Stats.AverageTopInfluence.ToCommaString(); }
		}

		[Bindable]
		private string Population
		{
			get { return _kingdomInfo.Stats.KingdomPopulation.ToCommaString(); }
		}

		[Bindable]
		private bool ShowCreatedDate
		{
			// A creation time of zero or less means no date: the date row is hidden and Created
			// yields an empty string.
			get { return _kingdomInfo.Stats.CreationTimeInUTC > 0; }
		}

		[Bindable]
		private string Created
		{
			get { return _kingdomInfo.Stats.CreationTimeInUTC > 0 ? _kingdomInfo.Stats.CreationTimeInUTC.ToDayMonthYearString() : string.Empty; }
		}

		[Bindable]
		private string CantMigrateReasons { get; set; }

		[Bindable(ReturnType = typeof(KingdomActionKind))]
		private global::System.Enum ActionType { get; set; }

		protected override void Show(object data)
		{
			if (data is KingdomInfoCropped)
			{
				_kingdomInfo = (KingdomInfoCropped)data;
				if (_kingdomInfo.TopAlliance != null)
					_allianceInfoWidget.Initialize(_kingdomInfo.TopAlliance.AllianceId, false, false);
				Init();
				base.Show(data);
			}
		}

		private void Init()
		{
			List<CantMigrateReason> reasons = Game.State.KingdomsMapManager.GetCantMigrateReasonList(_kingdomInfo);
			CantMigrateReasons = string.Empty;
			// Checked first, so the player's own kingdom shows IsMyKingdom even when the reason
			// list is not empty.
			if (Game.State.StartUserInfo.KingdomId == _kingdomInfo.KingdomId)
			{
				ActionType = KingdomActionKind.IsMyKingdom;
			}
			else if (reasons.Count == 0)
			{
				ActionType = KingdomActionKind.CanMigrate;
			}
			else
			{
				ActionType = KingdomActionKind.CanNotMigrate;

				// Each reason becomes its own line: a dash, the text for key KingdomRelocation_
				// followed by the reason name, and a newline. Two reasons therefore give two
				// lines.
				foreach (var reason in reasons)
					CantMigrateReasons += "-" + ScriptLocalization.Get(string.Format("KingdomRelocation_{0}", reason)) + "\n";
			}
			MakeBindReadyAndRebindAll();
		}

		[UsedImplicitly]
		public void GoToKingdom()
		{
			Game.State.KingdomsMapManager.MoveToDifferentKingdom(_kingdomInfo);
		}

		[UsedImplicitly]
		public void GoToKingdomCheat()
		{
			Game.Rpc.Cheat_MoveToDifferentKingdomIgnoringPrereqs(new KingdId { Id = _kingdomInfo.KingdomId });
		}
	}
}
