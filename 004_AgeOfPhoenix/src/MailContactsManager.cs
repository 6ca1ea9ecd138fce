/*
 * Keeps the client's cache of private mail conversations, banned users and favorite users, and
 * tells subscribers through lifetime-bound signals when any of them changes. Initialize starts
 * three server requests without waiting for them, so the collections fill in later, as each reply
 * arrives. Afterwards, incoming notifications and the user's own actions (favorite, ban, mark
 * read, remove) call the server first. They update the local collections only when the server's
 * acknowledgement reports success. Conversations are keyed by the other party's UserId. A second
 * set records which of them were received whole from the server, as opposed to built locally from
 * notifications.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using JetBrains.Annotations;
using Map.Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityTools.Threading;
using Utils;

public class MailContactsManager : AClientManager
{
    private readonly Dictionary<UserId, PrivateMailList> _privateMessages = new Dictionary<UserId, PrivateMailList>();
    /// <summary>
    /// Keys whose conversation came whole from the server. LoadPrivateMessages serves only these
    /// from the cache, so a conversation built only from notifications is still fetched once.
    /// </summary>
    private readonly HashSet<UserId> _loadedPrivateMessages = new HashSet<UserId>();
    private List<BannedUser> _bannedUsersList = new List<BannedUser>();
    private List<UserId> _favoritesUsersList = new List<UserId>();

    /// <summary>
    /// Both parameterless signals carry no payload, so listeners re-read BannedUsers or call
    /// IsFavorite after a fire.
    /// </summary>
    private Signal _bannedUsersListListeners;
    private Signal _favoritesUsersListListeners;
    private Signal<PrivateMailList> _privateChatListeners;
    private Signal<UserId, PrivateMailEntry> _privateMessageListeners;

    public MailContactsManager(Lifetime lifetime)
    {
        // The given lifetime is stored in dao and also owns the four signals. Every Listen method
        // intersects the caller's lifetime with dao.
        this.dao = lifetime;
        _privateChatListeners = new Signal<PrivateMailList>(lifetime);
        _privateMessageListeners = new Signal<UserId, PrivateMailEntry>(lifetime);
        _favoritesUsersListListeners = new Signal(lifetime);
        _bannedUsersListListeners = new Signal(lifetime);
    }

    public List<BannedUser> BannedUsers => _bannedUsersList;

    public long UnreadPrivateMessagesCount
    {
        // Totals unread counts over every cached conversation. For example, favorite A with 3
        // unread and non-favorite B with 2 give 5 here, 3 for favorites and 2 for conversations.
        get { return _privateMessages.Sum(kv => kv.Value.UnreadMessages); }
    }

    public long UnreadFavoritesMessagesCount
    {
        get { return _privateMessages.Where(kv => _favoritesUsersList.Contains(kv.Key)).Sum(kv => kv.Value.UnreadMessages); }
    }

    public long UnreadConversationMessagesCount
    {
        get { return _privateMessages.Where(kv => !_favoritesUsersList.Contains(kv.Key)).Sum(kv => kv.Value.UnreadMessages); }
    }

    public IEnumerable<PrivateMailList> GetConversations
    {
        get
        {
            return _privateMessages.Values
                .Where(chat =>
                {
                    // Empty conversations are dropped, and the ordering below calls Last(), which
                    // would throw on an empty list.
                    if (chat.Messages.Count == 0) return false;
                    if (_favoritesUsersList.Contains(chat.SecondUserId)) return false;
                    return true;
                }).OrderByDescending(chat => chat.Messages.Last().TimeUtcTicks);
        }
    }

    public IEnumerable<PrivateMailList> GetFavorites
    {
        get
        {
            return _privateMessages.Values
                .Where(chat =>
                {
                    if (chat.Messages.Count == 0) return false;
                    if (!_favoritesUsersList.Contains(chat.SecondUserId)) return false;
                    return true;
                }).OrderByDescending(chat => chat.Messages.Last().TimeUtcTicks);
        }
    }

    /// <summary>
    /// Unlike the two filtered views, this includes empty conversations and is unordered.
    /// </summary>
    public IEnumerable<PrivateMailList> GetPrivateChats => _privateMessages.Values;

    public override IEnumerator Initialize()
    {
        // The three requests are started and their tasks discarded, so the coroutine yields at
        // once, before any reply has arrived.
        Init();
        yield return true;
    }

    private void Init()
    {
        GetPrivateMails();
        RefreshBanUsersList();
        RefreshFavoritesUsersList();
    }

    private void RefreshBanUsersList()
    {
        Rpc.GetBannedUsers(MelteLio.StrategyX.Common.Api.Void.Instance)
            .Then(res =>
            {
                // Entries that are null or have no User are dropped, because IsUserBanned and
                // UnbanUser dereference User without checks.
                _bannedUsersList = res.Users.Where(user => user != null && user.User != null).ToList();
                _bannedUsersListListeners.Fire();
            });
    }

    private void RefreshFavoritesUsersList()
    {
        Rpc.GetFavoriteUsers(MelteLio.StrategyX.Common.Api.Void.Instance)
            .Then(list => { _favoritesUsersList = list.Users.Select(u => u.UserId).ToList(); });
    }

    public bool IsFavorite(UserId userId)
    {
        return _favoritesUsersList.Contains(userId);
    }

    public void SetFavorite(UserId userId,bool favorite)
    {
        if (favorite)
        {
            AddUserToFavorites(userId);
        }
        else
        {
            RemoveUserFromFavorites(userId);
        }
    }

    public void AddUserToFavorites(UserId userId)
    {
        Rpc.AddUserToFavorites(userId)
            .Then(ack =>
            {
                if (ack.Result)
                {
                    // Duplicates are checked by raw Id, so adding an already-favorite user is
                    // acknowledged but neither changes the list nor fires listeners.
                    if (!_favoritesUsersList.Any(id => id.Id == userId.Id))
                    {
                        _favoritesUsersList.Add(userId);
                        _favoritesUsersListListeners.Fire();
                    }
                }
                else
                {
                    UI.Manager.ShowError(ack.ErrorMessageId);
                }
            });
    }

    public void RemoveUserFromFavorites(UserId userId)
    {
        Rpc.RemoveUserFromFavorites(userId)
            .Then(ack =>
            {
                if (ack.Result)
                {
                    // Removes by raw Id, so every entry with that Id goes, and listeners fire even
                    // if none matched.
                    _favoritesUsersList.RemoveAll(id => id.Id == userId.Id);
                    _favoritesUsersListListeners.Fire();
                }
                else
                {
                    UI.Manager.ShowError(ack.ErrorMessageId);
                }
            });
    }

    public bool IsUserBanned(UserId userId)
    {
        // Compares UserId with Equals, whereas UnbanUser matches on the raw Id.
        return _bannedUsersList.Any(u => u.User.UserId.Equals(userId) );
    }

    public IUnityTask<BoolAck> BanUser(UserId userId, string comment)
    {
        return Rpc.BanUser(new BanUserRequest() {Comment = comment, User = userId})
            .Then(res =>
            {
                if (res.Result)
                {
                    // A successful ban does not insert locally. It re-fetches the full list, and
                    // listeners fire only when that second reply arrives.
                    RefreshBanUsersList();
                }
                else
                {
                    UI.Manager.ShowError(res.ErrorMessageId);
                }
            });
    }
    
    public IUnityTask<BoolAck> UnbanUser(UserId userId)
    {
        return Rpc.UnBanUser(userId)
            .Then(res =>
            {
                if (res.Result)
                {
                    // Unbanning, by contrast, edits the cached list directly and notifies at once.
                    _bannedUsersList.RemoveAll(id => id.User.UserId.Id == userId.Id);
                    _bannedUsersListListeners.Fire();
                }
                else
                {
                    UI.Manager.ShowError(res.ErrorMessageId);
                }
            });
    }

    public void ListenBannedUsersListChanged(Lifetime lifetime, [NotNull] Action action)
    {
        // An already terminated caller lifetime gets no subscription at all.
        if (lifetime.IsTerminated)
            return;

        // The subscription lives on the intersection of the manager's lifetime and the caller's.
        var intersection = Lifetimes.CreateIntersection(dao, lifetime);
        _bannedUsersListListeners.Subscribe(intersection.Lifetime, action);
    }
    
    public void ListenFavoritesUsersListCahnged(Lifetime lifetime, [NotNull] Action action)
    {
        var intersection = Lifetimes.CreateIntersection(dao, lifetime);
        _favoritesUsersListListeners.Subscribe(intersection.Lifetime, action);
    }
    
    public void ListenPrivateMessageChanged(Lifetime lifetime, [NotNull] Action<UserId, PrivateMailEntry> action)
    {
        if (lifetime.IsTerminated)
            return;

        var intersection = Lifetimes.CreateIntersection(dao, lifetime);
        _privateMessageListeners.Subscribe(intersection.Lifetime, action);
    }

    public void ListenPrivateChatCahnged(Lifetime lifetime, [NotNull] Action<PrivateMailList> action)
    {
        var intersection = Lifetimes.CreateIntersection(dao, lifetime);
        _privateChatListeners.Subscribe(intersection.Lifetime, action);
    }

    /// <summary>
    /// Adds one incoming or outgoing message to the cached conversation, creating the conversation
    /// if needed. For example, if the player sends to user 20, key 20 gets a nameless list and an
    /// unchanged unread count. If user 20 writes to the player, key 20 gets the sender's name and
    /// one more unread.
    /// </summary>
    public void PrivateMessageChanged(PrivateMailNotification notification)
    {
        // A conversation is keyed by the other party. If the local player sent the message, the
        // key is the recipient; otherwise it is the sender. The notification carries no recipient's
        // name, so a conversation the player starts has none until it is loaded.
        var secondUserId = MapUtility.IsPlayer(notification.FromUserId) ? notification.ToUserId : notification.FromUserId;
        if (!_privateMessages.TryGetValue(secondUserId, out _))
        {
            _privateMessages.Add(secondUserId,
                CreateNewMailList(secondUserId,
                    MapUtility.IsPlayer(notification.FromUserId) ? string.Empty : notification.FromUserName));
        }

        var entry = new PrivateMailEntry()
        {
            SenderUserId = notification.FromUserId,
            Text = notification.Text,
            TimeUtcTicks = notification.TimeUtcTicks
        };
        // The message is appended to the end, which is what the newest-first ordering's Last()
        // reads.
        _privateMessages[secondUserId].Messages.Add(entry);
        if (!MapUtility.IsPlayer(notification.FromUserId))
            _privateMessages[secondUserId].UnreadMessages += 1;
        
        // Chat listeners get the whole conversation first, then message listeners get the key and
        // the new entry.
        PrivateChatChanged(_privateMessages[secondUserId]);
        _privateMessageListeners.Fire(secondUserId, entry);
    }

    private IUnityTask<PrivateMailbox> GetPrivateMails()
    {
        return Rpc.GetPrivateMailbox(MelteLio.StrategyX.Common.Api.Void.Instance)
            .Then(mes =>
            {
                // Each reply entry overwrites any locally built conversation for the same user, is
                // marked as loaded, and fires its own chat change.
                foreach (var privateMail in mes.Inbox)
                {
                    // Entries without a SecondUserId cannot be keyed, so they are skipped.
                    if(privateMail.SecondUserId == null)
                        continue;
                    
                    _privateMessages[privateMail.SecondUserId] = privateMail;
                    _loadedPrivateMessages.Add(privateMail.SecondUserId);
                    PrivateChatChanged(privateMail);
                }
            });
    }

    /// <summary>
    /// Hands the callback a loaded conversation, from the cache or the server. A null responder
    /// returns without invoking the callback.
    /// </summary>
    public void LoadPrivateMessages(UserId responder, Action<PrivateMailList> callback)
    {
        if(responder == null)
            return;
        
        if (_loadedPrivateMessages.Contains(responder))
        {
            callback?.Invoke(_privateMessages[responder]);
            return;
        }

        Rpc.GetPrivateMailList(responder)
            .Then(responce =>
            {
                // Missing fields in the reply are filled in: the id from the requested responder,
                // and the name as that id followed by "_Name".
                if (responce.SecondUserId == null)
                {
                    responce.SecondUserId = responder;
                }

                if (responce.SecondUserName == null)
                {
                    responce.SecondUserName = responce.SecondUserId.Id + "_Name";
                }
                
                // Stored under the requested responder, not the reply's id, so later lookups by
                // responder hit it.
                _privateMessages[responder] = responce;
                _loadedPrivateMessages.Add(responder);
                PrivateChatChanged(responce);
                callback?.Invoke(responce);
            });
    }

    public PrivateMailList GetPrivateMessages(UserId responder)
    {
        // On a cache miss, a load starts in the background. The returned empty list is not stored,
        // so the real conversation reaches callers only through the chat-changed signal.
        if (!_privateMessages.TryGetValue(responder, out var chat))
        {
            // The callback is null here, so LoadPrivateMessages skips invoking it.
            LoadPrivateMessages(responder, null);
            return CreateNewMailList(responder, string.Empty);
        }

        return chat;
    }

    private PrivateMailList CreateNewMailList(UserId responder, string responderName)
    {
        return new PrivateMailList()
        {
            Messages = new List<PrivateMailEntry>(),
            SecondUserId = responder,
            SecondUserName = responderName
        };
    }

    public void PrivateChatChanged(PrivateMailList chat)
    {
        _privateChatListeners.Fire(chat);
    }

    public IUnityTask<BoolAck> PostPrivateChatMessage(UserId responder, string message)
    {
        // Only posts the text to the server. The cache changes when the resulting notification
        // arrives through PrivateMessageChanged.
        return Rpc.PostPrivateMail(new PrivateMailRequest {Text = message, ToUserId = responder});
    }

    public IUnityTask<BoolAck> MarkPrivateChatAsRead(UserId userId)
    {
        // The server is told first. The local unread count is zeroed only when the acknowledgement
        // reports success.
        return Rpc.MarkPrivateMailListAsRead(userId)
            .Then(response =>
            {
                // A conversation no longer cached (removed meanwhile) has nothing to mark.
                if (response.Result && _privateMessages.ContainsKey(userId))
                {
                    _privateMessages[userId].UnreadMessages = 0;
                    PrivateChatChanged(_privateMessages[userId]);
                }
            });
    }

    public IUnityTask<BoolAck> MarkPrivateChatsAsRead(List<UserId> ids)
    {
        // The request carries raw ids. The original UserId list is kept to index the local cache.
        var req = new UserIds { Ids = ids.Select(i => i.Id).ToList() };
        return Rpc.MarkPrivateMailListsAsRead(req)
            .Then(response =>
            {
                if (response.Result)
                {
                    // Ids without a cached conversation are skipped, and the ContainsKey method
                    // group serves as the filter.
                    foreach (var userId in ids.Where(_privateMessages.ContainsKey))
                    {
                        _privateMessages[userId].UnreadMessages = 0;
                    }
                    // Several conversations changed at once, so listeners are told with a null chat.
                    PrivateChatChanged(null);
                }
            });
    }

    public IUnityTask<BoolAck> RemovePrivateChat(UserId userId)
    {
        return Rpc.RemovePrivateMailList(userId)
            .Then(response =>
            {
                // Listeners get the removed conversation object itself. An uncached id is removed
                // on the server, but nothing fires locally.
                if (response.Result && _privateMessages.TryGetValue(userId, out var chat))
                {
                    _privateMessages.Remove(userId);
                    _loadedPrivateMessages.Remove(userId);
                    PrivateChatChanged(chat);
                }
            });
    }

    public IUnityTask<BoolAck> RemovePrivateChats(List<UserId> userIds)
    {
        var req = new UserIds { Ids = userIds.Select(item => item.Id).ToList() };
        return Rpc.RemovePrivateMailLists(req)
            .Then(response =>
            {
                if (response.Result)
                {
                    // Both the cache and the loaded set drop each id, so a later
                    // LoadPrivateMessages fetches it again.
                    foreach (var userId in userIds)
                    {
                        if (_privateMessages.ContainsKey(userId))
                        {
                            _privateMessages.Remove(userId);
                            _loadedPrivateMessages.Remove(userId);
                        }
                    }

                    // Fires once with null, even if none of the ids were cached.
                    PrivateChatChanged(null);
                }
            });
    }

    /// <summary>
    /// Strips every message sent by the given raw id from every conversation. This includes the
    /// conversation keyed by that user, which keeps its own entry but loses their messages.
    /// </summary>
    public void RemoveUserMessages(long userId)
    {
        foreach (var kv in _privateMessages)
        {
            // A conversation keyed by the user matches even with no messages from them. Each
            // matched conversation fires its own null change.
            if (kv.Key.Id == userId || kv.Value.Messages.Any(mes=>mes.SenderUserId.Id == userId))
            {
                // Only the message lists change here, not the dictionary, so editing them while
                // enumerating the dictionary is allowed.
                kv.Value.Messages.RemoveAll(mes => mes.SenderUserId.Id == userId);
                PrivateChatChanged(null);
            }
        }
    }
}
