/*
 * Wraps a chat message as one row of a chat list and records its kind: an own, other or ban
 * message, a day separator, or a page loader. EntryType is set only by the static Create methods.
 * A row also keeps view state that outlives a recycled view. Chat_Message writes the item height
 * here on disable and stores the translation flag and text here, and it reads them back when
 * re-initialised.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class ChatMessageContainer
{
  public ClientChatMessageEntry Message;
  public bool Translated;
  public float ItemHeight;
  public LineBreakData LineData;
  public string TranslatedText = string.Empty;

  public ChatMessageEntry ChatMessage
  {
    get
    {
      return this.Message.GetChatMessageEntry();
    }
  }

  public bool IsMessage
  {
    get
    {
      // True for the three message kinds, false for separators and loaders.
      if (this.EntryType != ChatEntryType.MessageMy && this.EntryType != ChatEntryType.MessageOther)
        return this.EntryType == ChatEntryType.MessageBan;
      return true;
    }
  }

    public ChatEntryType EntryType { get; private set; }

  public static ChatMessageContainer CreateMessage(ClientChatMessageEntry message)
  {
    ChatMessageContainer chatMessageContainer = new ChatMessageContainer();
    chatMessageContainer.Message = message;
    // Ban notices take priority; other messages are sorted by whether the logged-in player sent
    // them.
    if (message.IsBanMessage)
      chatMessageContainer.EntryType = ChatEntryType.MessageBan;
    else
      chatMessageContainer.EntryType = !Game.State.IsPlayer(chatMessageContainer.ChatMessage.UserId) ? ChatEntryType.MessageOther : ChatEntryType.MessageMy;
    return chatMessageContainer;
  }

  public static ChatMessageContainer CreateLine(ClientChatMessageEntry message)
  {
    ChatMessageContainer chatMessageContainer = new ChatMessageContainer();
    chatMessageContainer.Message = message;
    // The separator text comes from the message's day string.
    chatMessageContainer.LineData = new LineBreakData(chatMessageContainer.ChatMessage.GetDayStr());
    chatMessageContainer.EntryType = ChatEntryType.LineBreak;
    return chatMessageContainer;
  }

  public static ChatMessageContainer CreateLoader(ClientChatMessageEntry message)
  {
    return new ChatMessageContainer() { Message = message, EntryType = ChatEntryType.Loader };
  }
}
