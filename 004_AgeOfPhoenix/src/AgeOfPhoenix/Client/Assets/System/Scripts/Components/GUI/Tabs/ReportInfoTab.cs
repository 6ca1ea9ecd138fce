/*
 * Shows one personal report in detail and lets the user page through the cached report list. Open
 * stores the report and opens the window. Activation marks the report read, sets the mobile title,
 * collapses the detail panel, subscribes to new-report events for the tab's Lifetime and rebinds.
 * Every bindable getter derives its text, flags or collections from the stored report, and most
 * return neutral defaults when none is set. Paging finds the current report by its position in the
 * cache and reruns Setup for the neighbour.
 */
using System;
using System.Linq;
using Binding;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
	public class ReportInfoTab : ATab
	{
		/// <summary>
		/// The report on display; every bindable value is computed from it on each read rather than
		/// cached.
		/// </summary>
		private ReportWrapperWithId _report;

		[Bindable]
		public string Time_hh_mm
		{
			get { return _report == null ? string.Empty : _report.Report.UtcTicks.ToHourMinutString(); }
		}

		[Bindable]
		public string Time_dd_mm_yyyy
		{
			get { return _report == null ? string.Empty : _report.Report.UtcTicks.ToDayMonthYearString(); }
		}

		[Bindable]
		public string Message
		{
			get { return _report == null ? string.Empty : _report.Report.GetMessage(); }
		}

		[Bindable(ReturnType = typeof(MelteLio.StrategyX.Common.Api.ReportIconType))]
		public Enum IconType
		{
			get { return _report == null ? ReportIconType.Scouting : _report.Report.GetIconType(); }
		}

		[Bindable]
		public string Location
		{
			get { return _report == null ? string.Empty : _report.Report.GetLocation(false).ToString(); }
		}

		[Bindable]
		public string ResultCaption
		{
			get
			{
				if (_report == null)
					return string.Empty;

				// Returning armies, reinforcements and resource returns always count as a success,
				// and an invasion failure always counts as a failure. Other kinds pass whether the
				// attacker won to IsMeOrSameClan and show success when it returns true.
				switch ((ReportKind)_report.Report.ReportKind)
				{
					case ReportKind.ArmyReturningFromScouting:
					case ReportKind.ArmyReturningFromAttack:
					case ReportKind.ReinforcementReportKind:
					case ReportKind.ResourcesReturning:
						return ScriptLocalization.Success;

					case ReportKind.InvasionFailure:
						return ScriptLocalization.Failure;

					default:
						return _report.Report.IsMeOrSameClan(_report.Report.GetBattleResult() == BattleResult.AttackerWon) ?
							ScriptLocalization.Success : ScriptLocalization.Failure;
				}
			}
		}

		[Bindable]
		public bool HasRewards
		{
			// Rewards with a zero count are ignored, so a report listing only empty rewards has
			// none.
			get { return _report != null && _report.Report.GetRewards().Any(reward => reward.Count != 0); }
		}

		[Bindable]
		public int TotalItemsCount
		{
			get { return Items.Count(); }
		}

		[Bindable]
		public int CurrentIndex
		{
			// Counts the cached reports before the first one with the same id; a report third in
			// the cache gives 2. If the id is absent, the result equals TotalItemsCount.
			get { return _report == null ? -1 : Items.TakeWhile(report => !report.ReportId.Equals(_report.ReportId)).Count(); }
		}

		[Bindable]
		public bool CanMoveBack
		{
			get { return CurrentIndex > 0; }
		}

		[Bindable]
		public bool CanMoveNext
		{
			// With a single cached report, TotalItemsCount - 1 is 0, so index 0 gives false.
			get { return CurrentIndex < TotalItemsCount - 1; }
		}

		[Bindable(ReturnType = typeof(ReportKind))]
		public Enum ReportType
		{
			get { return _report == null ? ReportKind.EspionageReportKind : (ReportKind)_report.Report.ReportKind; }
		}

		[Bindable]
		public bool DetailInfoOpen { get; private set; }

		[Bindable]
		public string RewardsCaption
		{
			get
			{
				if (_report == null)
					return string.Empty;

				switch ((ReportKind)_report.Report.ReportKind)
				{
					case ReportKind.ResourcesReturning:
						return ScriptLocalization.Received;

					case ReportKind.ResourceGatheringReportKind:
						return ScriptLocalization.Resources;

					default:
						// Other kinds label the rewards as loot when the user's side won and as
						// losses otherwise.
						return IsWinnerMeOrSameAlliance ? ScriptLocalization.Loot : ScriptLocalization.Loss;
				}
			}
		}

		[Bindable]
		public string ArmyCaption
		{
			get
			{
				if (_report == null)
					return string.Empty;

				switch ((ReportKind)_report.Report.ReportKind)
				{
					case ReportKind.ReinforcementReportKind:
						return ScriptLocalization.Reinforcement;

					case ReportKind.ResourceGatheringReportKind:
						return ScriptLocalization.ArmyProvider_Name;

					default:
						return string.Empty;
				}
			}
		}

		[Bindable]
		public bool HasArmy
		{
			get { return !Army.IsEmpty; }
		}

		[Bindable]
		public Collection Rewards
		{
			get
			{
				// Zero-count rewards are filtered out, as HasRewards also ignores them.
				return _report == null ? Collection.Default : new Collection(_report.Report.GetRewards().Where(
					reward => reward.Count != 0));
			}
		}

		[BindableDesc("Troops count: {0}")]
		[Bindable]
		public string TroopCountText(string localeId)
		{
			// The localized entry is used as a format string, with the troop count filling its
			// {0}.
			return _report == null || _report.Report.GetArmy() == null ?
				string.Empty : string.Format(ScriptLocalization.Get(localeId), _report.Report.GetArmy().Count);
		}

		[Bindable]
		public Collection Army
		{
			get
			{
				return _report == null || _report.Report.GetArmy() == null ?
					Collection.Default : new Collection(_report.Report.GetArmy().Troops);
			}
		}

		[Bindable]
		public ReportWrapper Report { get { return ReportWithId.Report; } }

		[Bindable]
		public ReportWrapperWithId ReportWithId
		{
			get { return _report; }
			private set
			{
				// Reference comparison skips a redundant rebind when the same wrapper is assigned
				// again.
				if (_report == value)
					return;

				_report = value;
				RebindAll();
			}
		}

		[Bindable]
		public bool IsSuccessful
		{
			get { return IsWinnerMeOrSameAlliance; }
		}

		[Bindable]
		public string MismatchReason
		{
			get { return _report == null || _report.Report.PurposeMismatchReport == null ? string.Empty : ((PurposeMismatchCause)_report.Report.PurposeMismatchReport.Cause).GetLocalizedString(); }
		}

		private global::System.Collections.Generic.IEnumerable<ReportWrapperWithId> Items
		{
			// Yields the shared personal reports cache only while a report is set.
			get { return _report == null ? null : Game.State.ReportsManager.PersonalReportsCache; }
		}

		private bool IsWinnerMeOrSameAlliance
		{
			get { return _report != null && _report.Report.IsMeOrSameClan(_report.Report.GetBattleResult() == BattleResult.AttackerWon); }
		}

		public void Open(ReportWrapperWithId report)
		{
			// Assigned without a rebind; Setup rebinds during activation.
			_report = report;

			OpenWindow();
		}

		protected override void ActivateCore(object data)
		{
			Setup();
			// A newly added report changes the cache, so counts and paging flags must be
			// recomputed.
			Game.State.ReportsManager.ListenNewReportAdded(Lifetime, OnReportChanged_RebindAll);
			MakeBindReadyAndRebindAll();
		}

		private void Setup()
		{
			// Opening an unread report, or paging to one, marks it read.
			if (!_report.IsRead)
				Game.State.ReportsManager.MarkAsRead(_report);

			// On non-PC builds the window title shows the localized name of the report's icon
			// type.
			if (!Game.IsPCVersion)
			{
				ParentWindow.SetLocalizedTitle(_report.Report.GetIconType().GetLocalizedString());
			}

			// Each report shown starts with the detail panel collapsed.
			DetailInfoOpen = false;
			RebindAll();
		}

		public void SetupItem(GameObject obj, object data, bool isNew)
		{
			var reward = (InventoryItem) data;

			var item = obj.GetComponent<GenericItemWidget>();
			// The flag is true unless the report is a resource return or the user's side won.
			item.Init(reward, _report.Report.ReportKind != (int)ReportKind.ResourcesReturning && !IsWinnerMeOrSameAlliance);
			item.MakeBindReadyAndRebindAll();
		}

		public void SetupTroop(GameObject obj, object data, bool isNew)
		{
			var troop = (Troop)data;

			var item = obj.GetComponent<TroopItem>();
			item.Initialize(troop, true);
		}

		private void OnReportChanged_RebindAll(ulong report, ReportsManager.ReportType type)
		{
			RebindAll();
		}

		public void MoveNext()
		{
			// Skips past the current index and takes the following report, then Setup marks it
			// read and rebinds; index 2 skips 3 and takes the report at index 3.
			_report = Items.Skip(CurrentIndex + 1).First();

			Setup();
		}

		public void MoveBack()
		{
			// Index 2 skips one report and takes the one at index 1.
			_report = Items.Skip(CurrentIndex - 1).First();

			Setup();
		}

		public void Remove()
		{
			Game.State.ReportsManager.DeleteReport(_report);
			// After deletion the UI navigates back, leaving this view.
			Game.UI.Manager.Back(true);
		}

		public void ShowDetailInfo()
		{
			DetailInfoOpen = true;
			// Only the detail flag changed, so one property notification replaces a full rebind.
			RaisePropertyChanged(() => DetailInfoOpen);
		}

		public void HideDetailInfo()
		{
			DetailInfoOpen = false;
			RaisePropertyChanged(() => DetailInfoOpen);
		}
	}
}
