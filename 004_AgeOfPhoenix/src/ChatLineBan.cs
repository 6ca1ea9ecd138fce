/*
 * Shows a localized notice that a user was banned from chat, with the name coloured as another
 * player's name. Init stores the name and binds. While the object is enabled, a language change
 * triggers a rebind, so the notice is rebuilt in the new language.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using I2.Loc;

public class ChatLineBan : APropertyBindableBehaviour
{
  private string _bannedUserName;

  [Bindable]
  private string BanText
  {
    get
    {
      return string.Format(ScriptLocalization.ChatModerationUserBannedNotif, this._bannedUserName.GetColoredText(Game.UI.ChatNameOthers));
    }
  }

  public void Init(string userName)
  {
    this._bannedUserName = userName;
    this.MakeBindReadyAndRebindAll();
  }

  private void OnEnable()
  {
    LocalizationManager.OnLocalizeEvent += new LocalizationManager.OnLocalizeCallback(this.RebindAll);
  }

  private void OnDisable()
  {
    // Removing a freshly created delegate works because delegates compare equal by target and
    // method.
    LocalizationManager.OnLocalizeEvent -= new LocalizationManager.OnLocalizeCallback(this.RebindAll);
  }
}
