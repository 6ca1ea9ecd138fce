/*
 * Shows a chat message as a single rich-text line with icons, a coloured name and the text. Init
 * builds this text and the hour:minute time once and then binds them; nothing later rebuilds them.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class Chat_MessageShort : APropertyBindableBehaviour
{
  [SerializeField]
  protected TextEx _text;
  [SerializeField]
  protected Text _time;
  private ChatMessageEntry _message;
  private bool _isAlliance;
  private string _textTime = string.Empty;
  private string _textMessage = string.Empty;

  [Bindable]
  protected virtual string TimeText
  {
    get
    {
      return this._textTime;
    }
  }

  [Bindable]
  protected virtual string Message
  {
    get
    {
      return this._textMessage;
    }
  }

  public void Init(ClientChatMessageEntry msg, bool isAlliance = false)
  {
    this._message = msg.GetChatMessageEntry();
    this._isAlliance = isAlliance;
    this._textMessage = this.GetMessageText();
    this._textTime = this._message.TimeUtcTicks.ToHourMinutString();
    this.MakeBindReadyAndRebindAll();
  }

  protected string GetMessageText()
  {
    string icons = string.Empty + this.GetVipIcon() + this.GetRankIcon();
    // Null characters are removed from the name and the text before formatting.
    string userName = this._message.UserName.Replace("\0", string.Empty);
    string text = this._message.Text.Replace("\0", string.Empty);
    // The result is the icons, then the name in a color tag, a space and the text; the colour
    // comes from GetNameColor.
    return icons + string.Format("<color={0}>{1}</color> {2}", this.GetNameColor(), userName, text);
  }

  private string GetNameColor()
  {
    // Own messages use the own-name colour and others the other-name colour, written as an RGB hex
    // string.
    return (Game.State.StartUserInfo.UserId.Equals(this._message.UserId) ? Game.UI.ChatNameMy : Game.UI.ChatNameOthers).ToRGBHex();
  }

  private string GetVipIcon()
  {
    // Builds a UTF-16 surrogate pair whose low half is 56320 plus the VIP level (level 3 gives
    // 56323), followed by two spaces; level 0 adds nothing.
    return this._message.VipLevel > 0U ? "\ud83c" + string.Empty + (char) (56320U + this._message.VipLevel) + "  " : string.Empty;
  }

  private string GetRankIcon()
  {
    // Added only in alliance chat and for ranks from Rookie up; the low surrogate is 56352 plus
    // the rank value minus 2.
    return this._isAlliance && this._message.MemberRank >= AllianceMemberRank.Rookie ? "\ud83c" + string.Empty + (char) (56352 + (int) this._message.MemberRank - 2) + "  " : string.Empty;
  }
}
