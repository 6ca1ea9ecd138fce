/*
 * Renders one row of the report list in the mail window. It binds the row's type, location, time,
 * read state, icon and message from the ReportWrapperWithId passed to Setup. Every getter
 * tolerates a missing report by returning an empty or default value. Activating the row replays a
 * fade on the highlight image, and opening it routes the report to a PC-only tab or a separate
 * report window.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using DG.Tweening;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class ReportItem : AMailItem
	{
		[SerializeField]
		private Image _animationImage;
		private bool _isActive = false;
		private ReportWrapperWithId _report;

		[Bindable]
		public string Type {
			get {
				// Localizes the same enum that IconType returns, so a missing report shows the
				// default type's text.
				return ((ReportIconType)this.IconType).GetLocalizedString ();
			}
		}

		[Bindable]
		public string Location {
			get {
				return this._report == null ? string.Empty : this._report.Report.GetLocation (false).ToString ();
			}
		}

		/// <summary>
		/// Declared as Enum but always holds a ReportIconType; ReturnType tells the binding which
		/// enum to expect.
		/// </summary>
		[Bindable (ReturnType = typeof(ReportIconType))]
		public Enum IconType {
			get {
				return this._report == null ? default(ReportIconType) : this._report.Report.GetIconType ();
			}
		}

		[Bindable]
		public override string Time_hh_mm {
			get {
				return this._report == null ? string.Empty : this._report.Report.UtcTicks.ToHourMinutString ();
			}
		}

		[Bindable]
		public override string Time_dd_mm_yyyy {
			get {
				return this._report == null ? string.Empty : this._report.Report.UtcTicks.ToDayMonthYearString ();
			}
		}

		[Bindable]
		public override bool IsRead {
			get {
				return this._report != null && this._report.IsRead;
			}
		}

		[Bindable]
		public AsyncSprite Icon {
			get { 
				return this._report == null ? null : IconPreloader.LoadIcon (this._report.Report.GetIconType ());
			}
		}

		[Bindable]
		public bool IsSuccess {
			get {
				// A missing report counts as a success.
				return this._report == null || this._report.Report.IsSuccess ();
			}
		}

		[Bindable]
		public string Message {
			get {
				return this._report == null ? string.Empty : this._report.Report.GetMessage ();
			}
		}

		[Bindable]
		public override bool IsActive {
			get {
				return _isActive;
			}
			set {
				this._isActive = value;
				// Deactivating changes only the flag. Activating kills any running tween on the
				// image, makes it fully transparent white, then fades its alpha to 0.3 over 0.5
				// seconds, so repeated activations always restart from zero.
				if (this._isActive) {
					this._animationImage.DOKill ();
					this._animationImage.color = new Color (1f, 1f, 1f, 0f);
					this._animationImage.DOFade (0.3f, 0.5f);
				}
			}
		}

		public ReportWrapperWithId Report {
			get {
				return this._report;
			}
		}

		public override void Setup (object data)
		{
			// The cast throws if data is some other type; a null data passes and leaves every
			// getter on its empty fallback.
			this._report = (ReportWrapperWithId)data;
			base.Setup (data);
		}

		public override void OpenDetailInfo ()
		{

			if (this._report != null) {
				// On PC the report opens inside the mail window's standalone tab; elsewhere it
				// opens in its own personal report window. The base call runs even when no report
				// is set.
				if (Game.IsPCVersion) {
					Game.UI.GetTab<MailsReportsStandaloneTab> (WindowId.Mail).ShowReport (_report);
				} else {
					Game.UI.GetTab<PersonalReportInfoTab> (WindowId.PersonalReportInfo).Open (this._report);
				}
			}
			base.OpenDetailInfo ();
		}
	}
}
