/*
 * Connects the shared chat tab base to the alliance channel of the chat manager and adds bindings
 * for membership, alliance name, banner and the punishment alert. Alliance chat is made current
 * only when the user has an alliance. Besides the chat listeners, the tab goes back when the user
 * is expelled and rebinds when an alliance rank change arrives. The cache is cleared only when the
 * manager flags alliance chat, and the list members forward to the base.
 */
#region Usings

using System.Collections.Generic;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;

using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;

using AgeOfPhoenix.Client.System.Scripts;

#endregion

public class Chat_AllianceTab : AChatTabNew, IContentFiller
{
    [UnityEngine.SerializeField]
    private Transform _punishedAlert;

    #region AChatTab implementation

    /// <summary>
    /// Membership is read as a non-null UserAllianceInfo. AllianceName and Banner fall back to an
    /// empty string and null when it is missing.
    /// </summary>
    [Binding.Bindable]
    private bool InClan
    {
        get
        {
            return State.AlliancesManager.UserAllianceInfo != null;
        }
    }

    [Binding.Bindable]
    private string AllianceName
    {
        get
        {
            return InClan ? State.AlliancesManager.UserAllianceInfo.GetNameWithTag() : string.Empty;
        }
    }

    [Binding.Bindable]
    AllianceBanner Banner
    {
        get
        {
            return InClan ? State.AlliancesManager.UserAllianceInfo.AllianceBanner : null;
        }
    }

    [Binding.Bindable]
    private bool ShowPunishedAlert
    {
        get
        {
            return State.StartUserInfo.IsPunishedByAlliance();
        }
    }

    /// <summary>
    /// Overrides the base setting to false for this tab.
    /// </summary>
    protected override bool UseBanAndWarning { get { return false; } }

    /// <summary>
    /// Without an alliance, the current chat stays as it was, but the base activation still runs.
    /// </summary>
    protected override void ActivateCore(object data)
    {
        if (State.AlliancesManager.UserAllianceInfo != null)
            State.ChatManager.CurrentActiveChat = ClientChatManager.ActiveChat.AllianceChat;

        base.ActivateCore(data);
    }

    /// <summary>
    /// Same reset as the other chat tabs: cache and last tick are cleared together, then the
    /// manager is told.
    /// </summary>
    protected override void ClearCacheIfNeeded()
    {
        if (State.ChatManager.NeedClearCache(ClientChatManager.ActiveChat.AllianceChat))
        {
            _itemsCache.Clear();
            _lastTimeUtcTicks = 0;
            State.ChatManager.CacheIsCleared(ClientChatManager.ActiveChat.AllianceChat);
        }
    }

    /// <summary>
    /// The chat listeners use the passed lifetime, while the expel and rank-change subscriptions
    /// use the tab's own Lifetime property. Expulsion goes back; a rank change rebinds every
    /// property.
    /// </summary>
    protected override void SubscribeToChatChanged(Lifetime lifetime)
    {
        State.ChatManager.ListenAllianceChatChange(lifetime, OnChatChanged);
        State.ChatManager.ListenAllianceChatHistoryChange(lifetime, OnChatReceiveHistory);

        State.AlliancesManager.SubscribeOnExpelFromAlliance(Lifetime, () => UI.Manager.Back(true));
        Rpc.Notifications.SubscribeAllianceRankChanged(Lifetime, notif => this.RebindAll());
    }

    protected override void LoadMoreHistory(long lastMessageTime)
    {
        State.ChatManager.GetAllianceChatHistory(lastMessageTime);
    }

    /// <summary>
    /// Alliance messages are read from a property of the manager.
    /// </summary>
    protected override IEnumerable<ClientChatMessageEntry> GetChatMessages()
    {
        return State.ChatManager.GetAllianceChatMessages;
    }

    /// <summary>
    /// Same completion as the other chat tabs: the input is reset and sending re-enabled whatever
    /// the result, and the error is shown only on a failed ack.
    /// </summary>
    protected override UnityTools.Threading.IUnityTask<BoolAck> PostChatMessage(string message)
    {
        return State.ChatManager.PostAllianceChatMessage(message).Then(res =>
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
