/*
 * Shows the screen that explains why a login failed, or that offers a newer client. Open takes a
 * server LoginResponse, or just an error id that it wraps into one. It records the maintenance end
 * time, picks a content type from the response, then rebinds and activates the object. The
 * bindable text and flags are all read from the stored response and content type, so they rely on
 * Open having run.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using Binding;
using I2.Loc;
using JetBrains.Annotations;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class LoginResponseContent : APropertyBindableBehaviour
{
	private enum ResponseContentType
	{
		None,
		InvalidLoginToken,
		UserIsBannedOrOffline,
		ServerMaintenance,
		UnsupportedVersion,
		NewClientVersionAvailable,
		CommonError,
		RunGameInGameCenter
	}

	[SerializeField]
	private HelpContent _helpContent;

	private LoginResponse _response;
	private ResponseContentType _responseContent;

	private long _approximateServerStandUpTime;
    [Bindable]
    private string ReasonText
    {
        get
        {
            // Only the update offer uses a localization key named after the content type; every
            // other case shows the localized text of the login error id.
            return _responseContent == ResponseContentType.NewClientVersionAvailable 
                ? ScriptLocalization.Get(_responseContent.ToString()) 
                : _response.LoginResult.ErrorMessageId.ToLocalizedString();
        }
    }

    [Bindable]
    private string UserID
    {
        get { return string.Format(ScriptLocalization.YourID, (_response.MyUserId != null ? _response.MyUserId.Id.ToString() : string.Empty)); }
    }

	[Bindable]
	private bool ShowServerMaintenanceTime
	{
		get { return _approximateServerStandUpTime > 0; }
	}

	[Bindable]
	private string ServerStandUpTime
	{
		get
		{
			var res = _approximateServerStandUpTime.ToLocalUtcTimeString();
			// An empty formatted time resets the stand-up time to zero and notifies
			// ShowServerMaintenanceTime, so reading this property can hide the maintenance time
			// block.
			if (string.IsNullOrEmpty(res))
			{
				_approximateServerStandUpTime = 0;
				RaisePropertyChanged("ShowServerMaintenanceTime");
			}
			return res;
		}
	}

	[Bindable(typeof (ResponseContentType))]
	private System.Enum ResponseContent
	{
		get { return _responseContent; }
	}

	public void Open(ErrorMessageId messageId)
	{
		Open(new LoginResponse
		{
			LoginResult = new BoolAck { ErrorMessageId = messageId }
		});
	}

	public void Open(LoginResponse response)
	{
		_response = response;
        _approximateServerStandUpTime = _response.ServerMaintenanceEndTicksUtc;

        // An update suggestion takes priority over any error id in the response.
        if(_response.SuggestUpdateClient)
        {
            _responseContent = ResponseContentType.NewClientVersionAvailable;
            Show();
            return;
        }

        switch (_response.LoginResult.ErrorMessageId)
		{
			case ErrorMessageId.ServerMaintenance:
				_responseContent = ResponseContentType.ServerMaintenance;
				break;
			case ErrorMessageId.UserIsBanned:
			case ErrorMessageId.UserIsOffline:
				_responseContent = ResponseContentType.UserIsBannedOrOffline;
				break;
			case ErrorMessageId.UnsupportedClientVersion:
			case ErrorMessageId.UnsupportedApiVersion:
				_responseContent = ResponseContentType.UnsupportedVersion;
				break;
			default:
				_responseContent = ResponseContentType.CommonError;
				break;
		}
		Show();
	}

	private void Show()
	{
		RebindAll();
		gameObject.SetActive(true);
	}

	[UsedImplicitly]
	public void GoToMarket()
	{
		Application.OpenURL(string.Format("market://details?id={0}", SettingsHelper.BundleId));
	}

	[UsedImplicitly]
	public void AskQuestion()
	{
		// Sends reason 0 when no response has been opened yet.
		int reasonId = _response != null ? (int) _response.LoginResult.ErrorMessageId : 0;
		_helpContent.MailToWithFailReason(reasonId);
	}
}
