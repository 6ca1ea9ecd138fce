/*
 * Settings tab buttons for legal pages, support contact and erasing the player's chat messages. On
 * WebGL, links open in a new browser tab through evaluated JavaScript; on other platforms they
 * open through Application.OpenURL. Support picks a community page by social network on WebGL, a
 * fixed page on Windows, and otherwise a prefilled support email. Erasing messages runs only after
 * the player confirms a red warning popup.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using JalmeRen.WebGL;
using SocialId = JalmeRen.WebGL.SocialId;
using I2.Loc;
using UnityEngine;

public class PrivacyTab : ATab
{
    /// <summary>
    /// A JavaScript template: string.Format puts the URL into a window.open call that targets a new
    /// tab.
    /// </summary>
    private string emptyUrl = "window.open(\"{0}\",\"_blank\")";

    private bool IsWebGlPlayer { get { return Application.platform == RuntimePlatform.WebGLPlayer; } }
    
	public void OpenPrivacyPolicy()
    {
		if (IsWebGlPlayer) Application.ExternalEval(string.Format(emptyUrl, SettingsHelper.PrivacyPolicyLink));
		else Application.OpenURL(SettingsHelper.PrivacyPolicyLink);
	}

    public void OpenTermsOfUse()
    {
	   if (IsWebGlPlayer) Application.ExternalEval(string.Format(emptyUrl, SettingsHelper.TermsOfUseLink));
	   else Application.OpenURL(SettingsHelper.TermsOfUseLink);
	}

    public void ClearAllMessages()
    {
        Game.UI.OpenPopup(
            PopupId.StandardPopup, 
            new OkContent.Data()
            {
                Content = I2.Loc.ScriptLocalization.Get("PrivacyEraseMessagesWarningPopUpText"),
                AcceptEvent = () => Game.Rpc.RemoveUserMessagesFromAllChats(Void.Instance),
                OkText = I2.Loc.ScriptLocalization.Get("PrivacyEraseMessagesButton"),
                Title = I2.Loc.ScriptLocalization.warning,
                ButtonColor = ButtonColor.Red,
                DisabelCloseBtn = false
            });
    }

    public void OpenSupport()
    {
        if (IsWebGlPlayer) 
        {
			// Social IDs with no case here open nothing, and the method still returns, so it never
			// reaches the email fallback.
			switch (IFrameParameters.SocialId ) 
			{
			case SocialId.Vk: Application.ExternalEval(string.Format(emptyUrl, SettingsHelper.VKCommunityLink)); break;
			case SocialId.Fb: Application.ExternalEval(string.Format(emptyUrl, SettingsHelper.FacebookCommunityLink)); break;
			case SocialId.Ok: Application.ExternalEval(string.Format(emptyUrl, SettingsHelper.OKCommunityLink)); break;
			case SocialId.MRGC: Application.ExternalEval(string.Format(emptyUrl, SettingsHelper.MRGCommunityLink)); break;
			}
			return;
		}
        
        // Covers both the Windows standalone player and the editor.
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
        {
            Application.OpenURL(SettingsHelper.FacebookCommunityLink);
            return;
        }

	  // The body starts with a diagnostic line. For user 42 in kingdom 7 it reads "U:42, K:7, V:"
	  // plus the build version, followed by the localized default text. The whole body is escaped
	  // so it can sit in the mailto query.
	  var message = MyEscapeURL(
			string.Format(
				"U:{0}, K:{1}, V:{2}\r\n{3}\r\n\r\n",
				Game.State.StartUserInfo.UserId.Id,
				Game.State.StartUserInfo.KingdomId,
				SettingsHelper.BuildVersion,
				ScriptLocalization.MailBodyDefaultText));

	  Application.OpenURL(
			"mailto:" + SettingsHelper.SupportMail + "?subject=" +
			  MyEscapeURL(ScriptLocalization.AskQuestion_Subject) + "&body=" + message);
    }

    private string MyEscapeURL(string url)
    {
        // EscapeUriString leaves &, ? and # as they are, so they are escaped too; text containing
        // them then stays within its mailto query field.
        return System.Uri.EscapeUriString(url).Replace("&", "%26").Replace("?", "%3F").Replace("#", "%23");
    }
    
}
