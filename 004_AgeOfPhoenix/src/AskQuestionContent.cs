/*
 * Collects a support question and opens it in the mail client as a mailto link. Show clears the
 * fields before binding. SendMail builds the link from the subject and a body headed by the user
 * and kingdom ids.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using UnityEngine;

public class AskQuestionContent : PopupContent
{
    [Binding.Bindable] private string Name { get; set; }
    [Binding.Bindable] private string Mail { get; set; }
    [Binding.Bindable] private string Subject { get; set; }
    [Binding.Bindable] private string Body { get; set; }

    protected override void Show(object data)
    {
        Clear();
        MakeBindReadyAndRebindAll();
        base.Show(data);
    }
    
    private void Clear()
    {
        Mail = Name = Body = Subject = string.Empty;
    }

    private string GetBody()
    {
        string header = string.Format("U:{0}, K:{1}", State.StartUserInfo.UserId, State.StartUserInfo.KingdomId);
        
        // %0A is an encoded newline inside the mailto body; Name, Mail and Body are escaped here.
        return string.Format("{0}%0A{1}%0A{2}%0A%0A{3}", header, EscapeURL(Name), EscapeURL(Mail), EscapeURL(Body));
    }

    private string EscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    public void SendMail()
    {
        // The subject is escaped here, and GetBody escapes its own parts.
        Application.OpenURL("mailto:" + SettingsHelper.SupportMail + "?subject=" + EscapeURL(Subject) + "&body=" + GetBody());
    }
}
