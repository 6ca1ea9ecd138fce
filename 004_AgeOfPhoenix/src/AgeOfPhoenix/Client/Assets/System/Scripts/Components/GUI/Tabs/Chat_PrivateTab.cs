/*
 * Runs a one-to-one mail conversation tab and feeds its messages to an InfiniteScroll through the
 * IContentFiller methods. Activation takes either UserStats, whose user info is used directly, or
 * a bare UserId, whose info is first fetched over RPC. Either path goes through InitUserInfo and
 * then LoadPrivateMessages. When the messages arrive, the tab refreshes the scroll, subscribes to
 * new-message events and marks unread messages as read. The scroll asks for item counts, types and
 * filled items, and its indexes run from newest to oldest, so the list is read backwards.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityTools.Threading;
using Map.Utils;
using I2.Loc;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
  public class Chat_PrivateTab : AChatTab<Chat_PrivateMessage, PrivateMailEntry>, IContentFiller
  {
    private UserId _responder;
    private PrivateMailList _messages;
    private UserInfoCropped _secondUserInfo;
    private AsyncSprite _myAvatar;
    private AsyncSprite _responderAvatar;
    [SerializeField]
    private Chat_PrivateMessage _chatItemMy;
    [SerializeField]
    private Chat_PrivateMessage _chatItemResp;
    [SerializeField]
    private UserInfoWidget _responserInfoWidget;
    [SerializeField]
    private InfiniteScroll _infiniteScroll;

    public UserId Responder
    {
      get
      {
        return this._responder;
      }
    }

    [Bindable]
    private bool IsFavorite
    {
      get
      {
        return Game.State.MailContactsManager.IsFavorite(this._responder);
      }
    }

    public void OpenWith(UserId userId)
    {
      this.OpenWindow(userId);
    }

    /// <summary>
    /// The tab is not offered when the data is the logged-in user's own id.
    /// </summary>
    public override bool AvailableToShow(object data)
    {
      return !Game.State.StartUserInfo.UserId.Equals(data as UserId);
    }

    /// <summary>
    /// Activates the object first, then runs the same activation path the window uses.
    /// </summary>
    public void ShowChat(UserId userId)
    {
      this.gameObject.SetActive(true);
      this.ActivateCore(userId);
    }

    protected override void ActivateCore(object data)
    {
      if (data == null)
        return;
      // Everything from a previous conversation is dropped and replaced by an empty list, so
      // GetItemCount returns 0 and the rebuilt scroll shows nothing until the new messages load.
      this._itemsCache.Clear();
      this._messages = new PrivateMailList();
      this._messages.Messages = new List<PrivateMailEntry>();
      this.ClearContainer(this._itemsContainer);
      this._infiniteScroll.RebuildContent();
      if (data is UserStats)
      {
        this.InitUserInfo((data as UserStats).UserInfo);
        this.LoadPrivateMessages();
      }
      else
      {
        this._responder = data as UserId;
        // Loading stays true until InitUserInfo runs in the RPC callback.
        this.Loading = true;
        this._myAvatar = IconPreloader.LoadAvatar(Game.State.StartUserInfo, false);
        Game.Rpc.GetUserInfo(this._responder).Then(new Action<UserInfoCropped>(userInfo=> {
          this.InitUserInfo(userInfo);
          this.LoadPrivateMessages();
        }), null, null);
      }
      // The favourites subscription is tied to the tab's Lifetime and only raises IsFavorite, so
      // its binding re-reads the manager.
      Game.State.MailContactsManager.ListenFavoritesUsersListCahnged(this.Lifetime, () => this.RaisePropertyChanged("IsFavorite"));
    }

    /// <summary>
    /// Sets the responder from the received info, overriding any id set earlier, and enables
    /// sending only once the other user is known.
    /// </summary>
    private void InitUserInfo(UserInfoCropped info)
    {
      this._responder = info.UserId;
      if (!Game.IsPCVersion)
        this.ParentWindow.SetLocalizedTitle(info.UserName);
      this._secondUserInfo = info;
      this.Loading = false;
      this._responserInfoWidget.Init(info);
      this._responderAvatar = IconPreloader.LoadAvatar(this._secondUserInfo, false);
      this.SendEnable = true;
    }

    /// <summary>
    /// The manager delivers the conversation through a callback, which then refreshes the scroll
    /// from the new list, subscribes to changes, rebinds and finally marks the chat read.
    /// </summary>
    private void LoadPrivateMessages()
    {
      Game.State.MailContactsManager.LoadPrivateMessages(this._responder, messages =>
      {
        this._messages = messages;
        this._infiniteScroll.RefreshContent();
        this.SubscribeToChatChanged(this.Lifetime);
        this.MakeBindReadyAndRebindAll();
        UserMenuContent.OnCopyName = new Action<string>(this.OnCopyPlayerName);
        // Marking read is only sent when the loaded list reports unread messages.
        if (this._messages.UnreadMessages <= 0U)
          return;
        Game.State.MailContactsManager.MarkPrivateChatAsRead(this._messages.SecondUserId);
      });
    }

    protected override void SubscribeToChatChanged(Lifetime lifetime)
    {
      Game.State.MailContactsManager.ListenPrivateMessageChanged(lifetime, new Action<UserId, PrivateMailEntry>(this.OnChatChanged));
    }

    protected override IEnumerable<PrivateMailEntry> GetChatMessages()
    {
      PrivateMailList privateMessages = Game.State.MailContactsManager.GetPrivateMessages(this._responder);
      return privateMessages.Messages;
    }

    /// <summary>
    /// Takes the conversation partner from the parent window's history data, which may be a UserId
    /// or a UserStats, and returns that conversation's unread count from the manager.
    /// </summary>
    public override uint GetNotificationsCount()
    {
      UserId userId = null;
      if (this.ParentWindow.HistoryData.Data is UserId)
        userId = this.ParentWindow.HistoryData.Data as UserId;
      if (this.ParentWindow.HistoryData.Data is UserStats)
        userId = (this.ParentWindow.HistoryData.Data as UserStats).UserInfo.UserId;
      return Game.State.MailContactsManager.GetPrivateMessages(userId).UnreadMessages;
    }

    /// <summary>
    /// Chooses the name, user info and avatar by sender: the logged-in player's own data for own
    /// messages, the responder's for the rest.
    /// </summary>
    protected override void OnItemFilled(Chat_PrivateMessage _item, PrivateMailEntry message)
    {
      if (MapUtility.IsPlayer(message.SenderUserId))
        _item.Init(message, Game.State.StartUserInfo.UserName, Game.State.StartUserInfo, this._myAvatar);
      else
        _item.Init(message, this._secondUserInfo.UserName, this._secondUserInfo, this._responderAvatar);
    }

    /// <summary>
    /// A negative ack shows the server's error message; a positive one needs nothing further here.
    /// </summary>
    protected override IUnityTask<BoolAck> PostChatMessage(string message)
    {
      return Game.State.MailContactsManager.PostPrivateChatMessage(this._responder, message).Then(new Action<BoolAck>(res =>
      {
        if (res.Result)
          return;
        Game.UI.Manager.ShowError(res.ErrorMessageId);
      }), null, null);
    }

    /// <summary>
    /// Events for other conversations are ignored. A message from the responder that arrives while
    /// this chat is open is marked read right away, and then the scroll redraws from the updated
    /// list.
    /// </summary>
    private void OnChatChanged(UserId responderId, PrivateMailEntry message)
    {
      if (!responderId.Equals(this._responder))
        return;
      if (!MapUtility.IsPlayer(message.SenderUserId))
        Game.State.MailContactsManager.MarkPrivateChatAsRead(this._responder);
      this._infiniteScroll.RefreshContent();
    }

    protected override void OnClose()
    {
      if (this._itemsContainer == null)
        return;
      ClearContainer(this._itemsContainer);
    }

    /// <summary>
    /// Fills one scroll row. A null obj means there is no view to reuse, so a prefab is picked by
    /// itemType (0 for own, 1 for responder, matching GetItemType). Index counts from the newest
    /// message: with 5 messages, index 0 reads Messages[4] and index 4 reads Messages[0].
    /// </summary>
    public GameObject GetListItem(int index, int itemType, GameObject obj)
    {
      if (ReferenceEquals(obj, null))
        obj = UnityEngine.Object.Instantiate<GameObject>(itemType == 0 ? this._chatItemMy.gameObject : this._chatItemResp.gameObject);
      if (index >= this.GetItemCount())
        return null;
      OnItemFilled(obj.GetComponent<Chat_PrivateMessage>(), this._messages.Messages[this._messages.Messages.Count - index - 1]);
      return obj;
    }

    public int GetItemCount()
    {
      // Zero before any conversation has been set up.
      return this._messages == null ? 0 : this._messages.Messages.Count;
    }

    public int GetItemType(int index)
    {
      // Returns 0 for the logged-in player's messages and 1 for the responder's, using the same
      // reversed index as GetListItem.
      return !Game.State.IsPlayer(this._messages.Messages[this._messages.Messages.Count - index - 1].SenderUserId) ? 1 : 0;
    }

    public void SwitchFavoriteState()
    {
      // Flips the current favourite state; the UI then updates through the favourites listener set
      // in ActivateCore.
      Game.State.MailContactsManager.SetFavorite(this._responder, !this.IsFavorite);
    }
  }
}
