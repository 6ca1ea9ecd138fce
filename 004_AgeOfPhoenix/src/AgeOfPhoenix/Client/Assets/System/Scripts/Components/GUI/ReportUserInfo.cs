/*
 * Shows one participant's side of a report, with the side chosen by IsInitiator. Init stores the
 * report, then fetches that side's user info and army losses, and the bindable properties read
 * from those cached values. A null _userInfo is the case with no player behind the side, and each
 * property has its own fallback for it. Influence lost is worked out from the losses rather than
 * read from the report.
 */
using System;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using System.Linq;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class ReportUserInfo : AReportSideContent
	{
		/// <summary>
		/// Null when the report has no user for this side; Name, Icon and Influence check it before
		/// use.
		/// </summary>
		UserReportInfo _userInfo;
		ArmyDelta _armyLosses;

		#region Binding Override

		[Bindable]
		public string Caption
		{
			get
			{
				// Labels the side: reinforcement reports use sender and receiver, espionage uses
				// spied and defender, and every other kind uses attacker and defender.
				switch ((ReportKind)_report.ReportKind)
				{
				case ReportKind.ReinforcementReportKind:
					return IsInitiator ? I2.Loc.ScriptLocalization.Sender : I2.Loc.ScriptLocalization.Receiver;
				case ReportKind.EspionageReportKind:
					return IsInitiator ? I2.Loc.ScriptLocalization.Spied : I2.Loc.ScriptLocalization.Defender;
				default:
					return IsInitiator ? I2.Loc.ScriptLocalization.Attacker : I2.Loc.ScriptLocalization.Defender;
				}
			}
		}

		[Bindable]
		public virtual string Name
		{
			get
			{
				// With no user the name is blank; with a user but a null name it reads "NoName".
				if (_userInfo == null)
				{
					return string.Empty;
				}
				return _userInfo.UserInfo.UserName ?? "NoName";
			}
		}

		[Bindable]
		public string Location
		{
			get { return (_report.GetLocation(IsInitiator)).ToString(); }
		}

		[Bindable]
		public UnityEngine.AsyncSprite Icon
		{
			get { return _userInfo == null ? null : IconPreloader.LoadAvatar(_userInfo.UserInfo); }
		}

		[Bindable]
		public string Influence
		{
			get
			{
				// Monster reports have no user but carry the monster's influence, so that value is
				// shown; other reports without a user show "0".
				if (_userInfo == null)
				{
					return _report.ReportKind != (int)ReportKind.MonsterReportKind
						? "0"
						: _report.MonsterBattleReport.Influence.ToResourceString();
				}
				return _userInfo.UserInfo.Influence.ToResourceString();
			}
		}

		[Bindable]
		public bool IsWinner
		{
			get
			{
				// Because != binds tighter than ^, this reads IsInitiator ^ (result !=
				// AttackerWon). For example, initiator and AttackerWon gives true ^ false = true,
				// and defender and DefenderWon gives false ^ true = true.
				return _report.ReportKind == (int)ReportKind.ReinforcementReportKind || _report.ReportKind == (int)ReportKind.ReinforcementReportKind ||
					(IsInitiator ^ _report.GetBattleResult() != BattleResult.AttackerWon);
			}
		}

		#endregion

		[Bindable]
		public string InfluenceDeltaText
		{
			get { return InfluenceDelta.ToString(); }
		}

		long InfluenceDelta
		{
			get
			{
				if (_armyLosses == null)
				{
					return 0;
				}

				// Each loss delta becomes a troop count through its absolute value, so a delta of
				// -5 counts as 5 troops. The influence of that army is the value returned.
				return Assets.System.Core.Game.Data.GetInfluenceByArmyState(new ArmyState
				{
					Troops = _armyLosses.Troops.Select(delta =>
						new Troop(delta.CombatUnitType, (ulong)Math.Abs(delta.Delta))).ToList()
				});
			}
		}

		public override void Init (ReportWrapper report)
		{
			_report = report;

			// A null report skips the lookups, which leaves _userInfo and _armyLosses null so the
			// properties fall back.
			if (_report != null)
			{
				_userInfo = _report.GetUserInfo (IsInitiator);
				_armyLosses = _report.GetArmyLosses(IsInitiator);
			}

			base.Init (report);
		}

		public void OpenPlayerInfo()
		{
			var userId = _report.GetUserId(IsInitiator);
			Assets.System.Core.Game.UI.GetTab<PlayerInfoTab>(WindowId.PlayerInfo).Open(userId);
		}
	}
}
