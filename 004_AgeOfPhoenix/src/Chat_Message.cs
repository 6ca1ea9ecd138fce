/*
 * Base bindable view for one chat line: time, text, sender name and colour, VIP and alliance rank
 * icons, and translation. One of two Init overloads sets it up: one takes a ChatMessageContainer
 * and reuses its stored translation state, the other takes a bare message. Toggling Translated
 * calls Translate, which requests a translation and then raises Message. GetMessageText prefers
 * the container's translated text when the container is marked translated. Chat_PrivateMessage
 * overrides the bindable properties and Translate to read from its own data.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Chat;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class Chat_Message : APropertyBindableBehaviour
{
  [SerializeField]
  protected TextEx _text;
  [SerializeField]
  protected Text _time;
  [SerializeField]
  protected Button _nameButton;
  private ClientChatMessageEntry _message;
  private string _messageText;
  private bool _isAlliance;
  private bool _translated;
  private ChatMessageContainer _container;
  private string _textMessage = string.Empty;

  protected virtual TextEx text
  {
    get
    {
      return this._text;
    }
  }

  [Bindable]
  protected virtual string TimeText
  {
    get
    {
      return this._message.TimeUtcTicks.ToHourMinutString();
    }
  }

  [Bindable]
  protected virtual string Message
  {
    get
    {
      return this.GetMessageText();
    }
  }

  [Bindable]
  protected virtual string Name
  {
    get
    {
      return this._message.UserName;
    }
  }

  [Bindable]
  protected virtual Color NameColor
  {
    get
    {
      return this.GetNameColor();
    }
  }

  [Bindable]
  protected virtual bool ShowDots { get; set; }

  [Bindable]
  protected virtual bool IsVip
  {
    get
    {
      // Any nonzero VIP level counts as VIP.
      return this._message.VipLevel != 0U;
    }
  }

  [Bindable]
  protected virtual bool IsAlliance { get; set; }

  [Bindable]
  protected virtual AsyncSprite VipIcon
  {
    get
    {
      return IconPreloader.LoadVipLevelIcon(this._message.VipLevel);
    }
  }

  [Bindable]
  protected virtual AsyncSprite RankIcon
  {
    get
    {
      return IconPreloader.LoadAllianceRankSmallIcon(this._message.MemberRank);
    }
  }

  [Bindable]
  protected virtual bool Translated
  {
    get
    {
      return this._translated;
    }
    set
    {
      if (this._translated != value)
        this.Translate(value);
      // This is stored right away, before an asynchronous translation returns. A translation that
      // returns after a quick toggle back is dropped.
      this._translated = value;
    }
  }

  [Bindable]
  protected virtual bool ShowModerationMenu
  {
    get
    {
      // Hidden for a banned player, for messages removed by a moderator and in alliance chat.
      if (Game.State.ModerationManager.IsBanned)
        return false;
      return !this._message.IsRemovedByModerator && !this.IsAlliance;
    }
  }

  private void CommonInit(ClientChatMessageEntry msg, bool isAlliance, bool isShort, bool oneLine)
  {
    this._translated = false;
    this._message = msg;
    this._messageText = msg.Text;
    this._isAlliance = isAlliance;
    this.IsAlliance = isAlliance;
    if (!oneLine)
      return;
    this._textMessage = this._textMessage.Replace('\n', ' ');
  }

  public void Init(ChatMessageContainer container, bool isAlliance = false)
  {
    this._container = container;
    // Translation state is taken from the container, so a reused view shows the line as it was
    // last left.
    this._translated = container.Translated;
    this._message = container.Message;
    this.IsAlliance = isAlliance;
    // Listeners are cleared before being added, so reusing the view does not stack handlers.
    this.InitOnTextClickListener();
    this.InitOnNameClickListener();
    this.ShowDots = false;
    this.MakeBindReadyAndRebindAll();
  }

  private void OnDisable()
  {
    if (this._container == null)
      return;
    // Saves the rendered height into the container when the view is disabled.
    this._container.ItemHeight = (this.GetComponent<RectTransform>()).rect.height;
  }

  private void InitOnTextClickListener()
  {
    if (this.text == null)
      return;
    this.text.OnClickEvent.RemoveAllListeners();
    this.text.OnClickEvent.AddListener((obj => this.OnTextClick(obj)));
  }

  private void InitOnNameClickListener()
  {
    if (this._nameButton == null)
      return;
    this._nameButton.onClick.RemoveAllListeners();
    this._nameButton.onClick.AddListener((() => this.OnNameClick()));
  }

  /// <summary>
  /// This overload does not attach a name-click listener and keeps translation state only in this
  /// view.
  /// </summary>
  public void Init(ClientChatMessageEntry msg, bool isAlliance = false)
  {
    this.CommonInit(msg, isAlliance, false, false);
    this.text.OnClickEvent.RemoveAllListeners();
    this.text.OnClickEvent.AddListener((obj => this.OnTextClick(obj)));
    this.ShowDots = false;
    this.MakeBindReadyAndRebindAll();
  }

  protected string GetMessageText()
  {
    // Container translated text is used when the container is marked translated; otherwise the
    // message's own text is shown.
    if (this._container == null)
      return this._message.GetMessageText();
    if (this._container.Translated)
      return this._container.TranslatedText;
    else
      return this._message.GetMessageText();
  }

  private Color GetNameColor()
  {
    if (!Game.State.IsPlayer(this._message.UserId))
      return Game.UI.ChatNameOthers;
    else
      return Game.UI.ChatNameMy;
  }

  protected virtual void OnTextClick(object obj)
  {
    // Taps are ignored while the on-screen keyboard is visible or the chat button is inactive;
    // only KingdomLocation links react.
    if (PluginMsgHandler.KeyboardIsVisible || Game.State.CityButtonsManager.GetButtonState(ButtonKind.BottomOpenChat) == CityButtonsManager.CityButtonState.Inactive)
      return;
    if (obj is KingdomLocation)
      (obj as KingdomLocation).Open();
  }

  protected virtual void OnNameClick()
  {
    // Tapping the player's own name opens nothing.
    if (Game.State.IsPlayer(this._message.UserId))
      return;
    this.ShowPlayerMenu();
  }

  public virtual void ShowPlayerMenu()
  {
    if (this._message.UserId.Equals(Game.State.StartUserInfo.UserId))
      return;
    Game.UI.OpenPopup(PopupId.UserMenuPopup, this._message.UserId);
  }

  protected virtual void Translate(bool translated)
  {
    // Messages removed by a moderator keep their text, and no translation request is made.
    if (this._message.IsRemovedByModerator)
      return;
    if (translated)
    {
      this._translated = true;
      I2.Loc.GoogleTranslation.Translate(this._message.GetMessageText(), "auto", ChatUtils.GetTranslationLanguage(), res =>
      {
        // A result is dropped if translation was switched off while the request ran.
        if (!this._translated)
          return;
        this._messageText = res;
        if (this._container != null)
        {
          this._container.Translated = true;
          this._container.TranslatedText = res;
        }
        this.RefreshMessage();
      });
    }
    else
    {
      // Switching off clears the container flag, so later rebinds show the original text.
      if (this._container != null)
        this._container.Translated = false;
      this._messageText = this._message.GetMessageText();
      this.RefreshMessage();
    }
  }

  private void RefreshMessage()
  {
    this._textMessage = this.GetMessageText();
    this.RaisePropertyChanged("Message");
  }

  public void OpenMenu()
  {
    // The actions popup is not opened for a banned player.
    if (Game.State.ModerationManager.IsBanned)
      return;
    Game.UI.OpenPopup(PopupId.ChatActionsPopup, this._message.GetChatMessageEntry());
  }
}
