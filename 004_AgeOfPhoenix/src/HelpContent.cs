/*
 * Help popup whose buttons open community pages from configured links and compose support mail as
 * mailto URLs. The VK flag is true only in WebGL builds. Both mail builders add a localized
 * subject and a body of identifying fields plus default text, and escape both parts with
 * MyEscapeURL before joining them into the URL.
 */
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using I2.Loc;
using System;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

public class HelpContent : PopupContent
{
    [Binding.Bindable]
    private bool VKIsEnabled
    {
        get { return Application.platform == RuntimePlatform.WebGLPlayer; }
    }

    public void OpenFacebookCommunity()
    {
        Application.OpenURL(SettingsHelper.FacebookCommunityLink);
    }

    public void OpenVKCommunity()
    {
        Application.OpenURL(SettingsHelper.VKCommunityLink);
    }

    public void MailTo()
    {
        // The body holds the user id, the kingdom id, the build version and the localized default
        // text.
        string body = MyEscapeURL(string.Format("U:{0}, K:{1}, V:{2}\r\n{3}\r\n\r\n",
            Game.State.StartUserInfo.UserId.Id, Game.State.StartUserInfo.KingdomId, SettingsHelper.BuildVersion, ScriptLocalization.MailBodyDefaultText));

        Application.OpenURL("mailto:" + SettingsHelper.SupportMail + "?subject=" + MyEscapeURL(ScriptLocalization.AskQuestion_Subject) + "&body=" + body);
    }

    private string MyEscapeURL(string url)
    {
        // EscapeUriString leaves &, ? and # as they are, and they would cut the mailto query short.
        return Uri.EscapeUriString(url).Replace("&", "%26").Replace("?", "%3F").Replace("#", "%23");
    }

    public void MailToWithFailReason(int errorCode)
    {
        // Falls back to the literal placeholder when PlayerPrefs has no saved user id. This
        // variant also adds the error code, the device model and the operating system.
        string userID = "NRY";
        if (PlayerPrefs.HasKey(SettingsHelper.UserIdParamKey))
            userID = PlayerPrefs.GetString(SettingsHelper.UserIdParamKey);

        string body = string.Format("U:{0}, V:{1}, E:{2},\r\nD:{3};{4}\r\n{5}\r\n\r\n"
            , userID, SettingsHelper.BuildVersion, errorCode, SystemInfo.deviceModel, SystemInfo.operatingSystem, ScriptLocalization.MailBodyDefaultText);

        Application.OpenURL("mailto:" + SettingsHelper.SupportMail + "?subject=" + MyEscapeURL(ScriptLocalization.AskQuestion_Subject) + "&body=" + MyEscapeURL(body));
    }

    void OnEnable()
    {
    }
}
