/*
 * Shows one system report in the mail list. Setup stores the ReportWrapperWithId, and the bound
 * properties derive the icon, times, read state, text and type name from it. Most of them return
 * empty values while no report is set. OpenDetailInfo hands the report to OpenAction when one is
 * assigned. Otherwise it opens the standalone mail tab on PC or the report info tab elsewhere,
 * then calls the base. Setting IsActive to true replays a short fade on the highlight image.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;

using MelteLio.StrategyX.Common.Api;
using System;
using MelteLio.StrategyX.Client.Assets.System.Scripts;
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using I2.Loc;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class SystemReportItem : AMailItem, ITutorialValueObject
	{
		[SerializeField] Image _animationImage;
		private bool _isActive;
		private ReportWrapperWithId _report;
		public ReportWrapperWithId Report => _report;

		public Action<ReportWrapperWithId> OpenAction;

		[Binding.Bindable]
		public string Type
		{
			get
			{
				return GetReportType();
			}
		}

		[Binding.Bindable]
		public AsyncSprite Icon => _report == null ? null : _report.GetSystemReportIcon();

		[Binding.Bindable]
		public override string Time_hh_mm => _report == null ? string.Empty : _report.Report.UtcTicks.ToHourMinutString();

		[Binding.Bindable]
		public override string Time_dd_mm_yyyy => _report == null ? string.Empty : _report.Report.UtcTicks.ToDayMonthYearString();

		[Binding.Bindable] public override bool IsRead => _report != null && _report.IsRead;

		[Binding.Bindable]
		public override bool IsActive
		{
			get { return _isActive; }
			set
			{
				_isActive = value;
				// Only activation animates. The running tween is killed without completing, alpha
				// is reset to 0, and the image fades up to 0.3 over 0.5 seconds. Deactivation
				// leaves the image as it is.
				if (_isActive)
				{
					_animationImage.DOKill(false);
					_animationImage.color = new Color(1f, 1f, 1f, 0f);
					_animationImage.DOFade(0.3f, 0.5f);
				}
			}
		}

		[Binding.Bindable]
		public string MessageText => _report == null ? string.Empty : _report.GetLocalizedDescription(false);

		public override void Setup(object data)
		{
			// The cast throws for any other data type. The report is stored before base.Setup, so
			// anything the base reads through the overridden properties already sees it.
			_report = (ReportWrapperWithId)data;
			base.Setup(data);
		}

		public override void OpenDetailInfo()
		{
			// An assigned OpenAction takes precedence, and in that case base.OpenDetailInfo is not
			// called. With no report, nothing happens.
			if (OpenAction != null && _report != null)
			{
				OpenAction(_report);
			}
			else if (_report != null)
			{
				if (Game.IsPCVersion)
				{
					Game.UI.GetTab<MailsSystemReportsStandaloneTab>(WindowId.Mail, (int)MailsViewType.System).ShowReport(_report);
				}
				else
				{
					Game.UI.GetTab<SystemReportInfoTab>(WindowId.SystemReportInfo, 0).Open(_report);
				}

				base.OpenDetailInfo();
			}
		}

		/// <summary>
		/// The tutorial value is the row component itself.
		/// </summary>
		public object GetTutorialValue() => this;

		/// <summary>
		/// Needs a report from Setup; unlike the other properties it reads _report without a null
		/// check.
		/// </summary>
		public string GetReportType()
		{
			var reportString = ((ReportKind)_report.Report.ReportKind).GetLocalizedString();

			switch ((ReportKind)_report.Report.ReportKind)
			{
				// A membership-change report's name comes from a key built from its action kind,
				// "ChiefReport_" + ActionKind + "_Name", replacing the generic kind name.
				case ReportKind.ChiefReportMembershipChanged:

					reportString = ScriptLocalization.Get("ChiefReport_" + _report.Report.AllianceMembershipChangeReportForChief.ActionKind + "_Name");
					break;
			}

			return reportString;
		}
	}
}
