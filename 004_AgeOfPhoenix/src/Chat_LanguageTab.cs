/*
 * Connects the shared chat tab base to the language channel of the chat manager. The tab icon
 * follows the chat language. Each activation compares the language with the one stored at the last
 * reset and drops the cached items when it differs, then marks language chat as current. History,
 * listing and posting go to the language-specific manager calls. The manager-flagged cache reset
 * and the list forwarding match the other chat tabs.
 */
#region Usings

using System.Collections.Generic;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using I2.Loc;

using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;

using System;
using AgeOfPhoenix.Client.System.Scripts;

#endregion

public class Chat_LanguageTab : AChatTabNew, IContentFiller
{
    /// <summary>
    /// String form of the language when the cache was last reset by a language change; each
    /// activation compares against it.
    /// </summary>
    private string _lastChatLanguage = string.Empty;

    public Chat_LanguageTab() : base() { }

    #region AChatTab implementation

    /// <summary>
    /// The icon key is derived from the current chat language, so it changes with the language.
    /// </summary>
    public override string GetIconKey()
    {
        return IconPreloader.GetRoundIconName(State.ChatManager.Language);
    }

    /// <summary>
    /// If the language changed from A to B since the last reset, the cache and last tick are
    /// dropped and B is stored. This happens before the base activation, so old-language items are
    /// not reused.
    /// </summary>
    protected override void ActivateCore(object data)
    {
        if (!_lastChatLanguage.Equals(State.ChatManager.Language.ToString()))
        {
            _itemsCache.Clear();
            _lastTimeUtcTicks = 0;
            _lastChatLanguage = State.ChatManager.Language.ToString();
        }

        State.ChatManager.CurrentActiveChat = ClientChatManager.ActiveChat.LanguageChat;

        base.ActivateCore(data);
    }

    /// <summary>
    /// Same manager-flagged reset as the other tabs, separate from the language check in
    /// ActivateCore.
    /// </summary>
    protected override void ClearCacheIfNeeded()
    {
        if (State.ChatManager.NeedClearCache(ClientChatManager.ActiveChat.LanguageChat))
        {
            _itemsCache.Clear();
            _lastTimeUtcTicks = 0;
            State.ChatManager.CacheIsCleared(ClientChatManager.ActiveChat.LanguageChat);
        }
    }

    /// <summary>
    /// Both listeners end with the passed lifetime.
    /// </summary>
    protected override void SubscribeToChatChanged(Lifetime lifetime)
    {
        State.ChatManager.ListenLanguageChatChange(lifetime, OnChatChanged);
        State.ChatManager.ListenLanguageChatHistoryChange(lifetime, OnChatReceiveHistory);
    }

    protected override void LoadMoreHistory(long lastMessageTime)
    {
        State.ChatManager.GetLanguageChatHistory(lastMessageTime);
    }

    protected override IEnumerable<ClientChatMessageEntry> GetChatMessages()
    {
        return State.ChatManager.GetLanguageChatMessages();
    }

    /// <summary>
    /// The input is reset and sending re-enabled whatever the result; the error is shown only on a
    /// failed ack.
    /// </summary>
    protected override UnityTools.Threading.IUnityTask<BoolAck> PostChatMessage(string message)
    {
        return State.ChatManager.PostLanguageChatMessage(message).Then(res =>
        {
            MessageText = string.Empty;
            _sendEnable = true;
            RaisePropertyChanged("MessageText");
            RaisePropertyChanged("SendEnable");
            if (!res.Result)
                UI.Manager.ShowError(res.ErrorMessageId);
        });
    }

    /// <summary>
    /// Explicit interface members that only forward to the base list methods.
    /// </summary>
    GameObject IContentFiller.GetListItem(int index, int itemType, GameObject obj)
    {
        return GetListItem(index, itemType, obj);
    }

    int IContentFiller.GetItemCount()
    {
        return GetItemCount();
    }

    int IContentFiller.GetItemType(int index)
    {
        return GetItemType(index);
    }

    #endregion
}
