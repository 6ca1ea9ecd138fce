/*
 * Shows the license consent popup and reports the outcome through a UnityTask. Open stores the
 * agreement version and creates a fresh task, so callers get the task from OpenForAction or
 * OnAction after opening. Agreeing sends the current version to the server and resolves the task
 * with its result; going back resolves it with false. The policy links open in a new browser tab
 * via JavaScript on WebGL, and through Application.OpenURL elsewhere.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityTools.Threading;

namespace MelteLio.StrategyX.Client.System.Scripts.Components.GUI.PopupComponents
{
	public class LicenseConsentContent : PopupContent
	{
		private LicenseAgreementVersion _data;

		private UnityTask<bool> _onActionTask;

		/// <summary>
		/// Format template for a JavaScript call that opens the given address in a new tab,
		/// evaluated with Application.ExternalEval on WebGL.
		/// </summary>
		string emptyUrl = @"window.open(""{0}"",""_blank"")";
		private bool IsWebGlPlayer
		{
			get { return Application.platform == RuntimePlatform.WebGLPlayer; }
		}

		public override void Open(object data = null)
		{
			_data = data as LicenseAgreementVersion;
			_onActionTask = new UnityTask<bool>(UnityTools.Threading.UnityDispatcher.Instance);
			_title = I2.Loc.ScriptLocalization.Get("PrivacyConsentTitle");
		}


		public UnityTask<bool> OpenForAction(object data = null)
		{
			Open(data);
			return _onActionTask;
		}


		public void OnAgreeClick()
		{
			ApproveLicenseAgreementRequest request = new ApproveLicenseAgreementRequest
			{
				Version = _data.Current
			};

			Game.Rpc.ApproveLicenseAgreement(request).Then(response =>
			{
				_onActionTask.Resolve(response.Result);
			});
		}

		public override void OnBackClick()
		{
			_onActionTask.Resolve(false);
		}

		public void OpenPrivacyPolicy()
		{
			if (IsWebGlPlayer)
			{
				Application.ExternalEval(string.Format(emptyUrl, SettingsHelper.PrivacyPolicyLink));
			}
			else
			{
				Application.OpenURL(SettingsHelper.PrivacyPolicyLink);
			}
		}

		public void OpenTermsOfUse()
		{
			if (IsWebGlPlayer)
			{
				Application.ExternalEval(string.Format(emptyUrl, SettingsHelper.TermsOfUseLink));
			}
			else
			{
				Application.OpenURL(SettingsHelper.TermsOfUseLink);
			}
		}

		public UnityTask<bool> OnAction()
		{
			return _onActionTask;
		}
	}
}
