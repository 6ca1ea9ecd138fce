/*
 * Keeps client-side copies of three chat feeds (kingdom, per-language and alliance), fills them
 * from server RPCs and keeps them current from pushed messages, moderation events and paged
 * history requests. One chat is "active"; its choice is saved in PlayerPrefs, and a single
 * active-chat signal fires only when the feed that changed is the active one. Each feed also has
 * its own signals: one for single new messages and one for prepended history batches. Every
 * subscription is bounded by the lifetime held in dao. Initialize must run before the lists hold
 * data, because the first fetches and event hooks are started there.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ClientChatManager : AClientManager
{
	/// <summary>
	/// The declared order (Language, Kingdom, Alliance) is the cycle order that SwitchActiveChat
	/// walks through.
	/// </summary>
	public enum ActiveChat
	{
		LanguageChat,
		KingdomChat,
		AllianceChat
	}

	private readonly List<ClientChatMessageEntry> _kingdomChatMessages = new List<ClientChatMessageEntry>();

	private readonly List<ClientChatMessageEntry> _languageChatMessages = new List<ClientChatMessageEntry>();

	private readonly List<ClientChatMessageEntry> _allianceChatMessages = new List<ClientChatMessageEntry>();

	public static string ACIVE_CHAT_KEY = "ACIVE_CHAT_KEY";

	private ActiveChat _activeChat = ActiveChat.KingdomChat;

	private Utils.Signal _activeChatListeners;

	private Utils.Signal<ClientChatMessageEntry> _languageChatListeners;

	private Utils.Signal<ClientChatMessageEntry> _kingdomChatListeners;

	private Utils.Signal<ClientChatMessageEntry> _allianceChatListeners;

	private Utils.Signal<List<ClientChatMessageEntry>> _languageChatHistoryListeners;

	private Utils.Signal<List<ClientChatMessageEntry>> _kingdomChatHistoryListeners;

	private Utils.Signal<List<ClientChatMessageEntry>> _allianceChatHistoryListeners;

	/// <summary>
	/// One flag per chat. All start true, CacheIsCleared sets one to false, and RemoveUserMessages
	/// sets all three back to true.
	/// </summary>
	private Dictionary<ActiveChat, bool> _needClearCache;

	public MelteLio.StrategyX.Common.Api.LanguageKind Language => Game.Settings.Language;

	public bool CanShowRulesPopup => !PlayerPrefs.HasKey("ChatRulesIsAccepted");

	public ActiveChat CurrentActiveChat
	{
		get
		{
			return _activeChat;
		}
		// Assigning the same value does nothing: nothing is saved and no signal fires.
		set
		{
			if (_activeChat != value)
			{
				_activeChat = value;
				PlayerPrefs.SetInt("ACIVE_CHAT_KEY", (int)_activeChat);
				NotifyActiveChatChanged(_activeChat);
			}
		}
	}

	/// <summary>
	/// Both the language and the kingdom chat map to ChatKind.Kingdom; only the alliance chat gives
	/// ChatKind.Alliance.
	/// </summary>
	public ChatKind ActiveChatKind
	{
		get
		{
			if (CurrentActiveChat != ActiveChat.AllianceChat)
			{
				return ChatKind.Kingdom;
			}
			return ChatKind.Alliance;
		}
	}

	public ClientChatManager(global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime)
	{
		dao = lifetime;
		_activeChatListeners = new Utils.Signal(lifetime);
		_languageChatListeners = new Utils.Signal<ClientChatMessageEntry>(lifetime);
		_kingdomChatListeners = new Utils.Signal<ClientChatMessageEntry>(lifetime);
		_allianceChatListeners = new Utils.Signal<ClientChatMessageEntry>(lifetime);
		_languageChatHistoryListeners = new Utils.Signal<List<ClientChatMessageEntry>>(lifetime);
		_kingdomChatHistoryListeners = new Utils.Signal<List<ClientChatMessageEntry>>(lifetime);
		_allianceChatHistoryListeners = new Utils.Signal<List<ClientChatMessageEntry>>(lifetime);
		// Falls back to KingdomChat when nothing is saved yet; otherwise the saved int is cast
		// straight back to the enum.
		_activeChat = (ActiveChat)PlayerPrefs.GetInt("ACIVE_CHAT_KEY", (int)ActiveChat.KingdomChat);
		_needClearCache = new Dictionary<ActiveChat, bool>
		{
			{
				ActiveChat.KingdomChat,
				true
			},
			{
				ActiveChat.LanguageChat,
				true
			},
			{
				ActiveChat.AllianceChat,
				true
			}
		};
	}

	/// <summary>
	/// Returns false for a chat with no entry in the dictionary.
	/// </summary>
	public bool NeedClearCache(ActiveChat chat)
	{
		if (!_needClearCache.ContainsKey(chat))
		{
			return false;
		}
		return _needClearCache[chat];
	}

	public void CacheIsCleared(ActiveChat chat)
	{
		if (_needClearCache.ContainsKey(chat))
		{
			_needClearCache[chat] = false;
		}
	}

	/// <summary>
	/// These getters return the live backing lists, so callers see later adds, inserts and
	/// removals.
	/// </summary>
	public List<ClientChatMessageEntry> GetKingdomChatMessages()
	{
		return _kingdomChatMessages;
	}

	public List<ClientChatMessageEntry> GetLanguageChatMessages()
	{
		return _languageChatMessages;
	}

	public List<ClientChatMessageEntry> GetAllianceChatMessages => _allianceChatMessages;

	public List<ClientChatMessageEntry> ActiveChatMessages
	{
		get
		{
			switch (_activeChat)
			{
			case ActiveChat.AllianceChat:
				return _allianceChatMessages;
			case ActiveChat.KingdomChat:
				return _kingdomChatMessages;
			case ActiveChat.LanguageChat:
				return _languageChatMessages;
			default:
				// Reached only by an enum value outside the three members; a fresh empty list is
				// returned, not stored.
				return new List<ClientChatMessageEntry>();
			}
		}
	}

	/// <summary>
	/// Skips ban notices and moderated messages, then keeps at most the last two that remain. With
	/// 5 visible messages, GetRange(3, 2) returns items 3 and 4; with 1 or 0 the filtered list
	/// itself is returned.
	/// </summary>
	public List<ClientChatMessageEntry> LastActiveChatMessages
	{
		get
		{
			List<ClientChatMessageEntry> lastMessages = new List<ClientChatMessageEntry>();
			List<ClientChatMessageEntry> visibleMessages = ActiveChatMessages.Where((ClientChatMessageEntry item) => !item.IsBanMessage && !item.IsRemovedByModerator).ToList();
			if (visibleMessages.Count > 1)
			{
				lastMessages.AddRange(visibleMessages.GetRange(visibleMessages.Count - 2, 2));
			}
			else
			{
				lastMessages = visibleMessages;
			}
			return lastMessages;
		}
	}

	/// <summary>
	/// Starts the fetches and subscriptions, then yields once without waiting for the RPCs to
	/// finish.
	/// </summary>
	public override global::System.Collections.IEnumerator Initialize()
	{
		Init();
		yield return true;
	}

	/// <summary>
	/// Besides the first load of all three feeds, joining an alliance refetches the alliance chat
	/// and a language change refetches the language chat.
	/// </summary>
	private void Init()
	{
		GetLanguageChat();
		GetAllianceChat();
		GetKingdomChat();
		Game.State.AlliancesManager.SubscribeOnJoinAlliance(dao, delegate
		{
			GetAllianceChat();
		});
		Game.Settings.ListenLanguageChange(dao, delegate
		{
			GetLanguageChat();
		});
		Game.State.ModerationManager.ListenOnChatUserBanned(dao, OnChatUserBanned);
	}

	/// <summary>
	/// Checks each message against the current banned-user list and drops those marked as removed
	/// by a moderator. Ban notices stay in the list.
	/// </summary>
	private List<ClientChatMessageEntry> ConvertToClientList(IEnumerable<ChatMessageEntry> input)
	{
		List<ClientChatMessageEntry> clientMessages = new List<ClientChatMessageEntry>();
		foreach (ChatMessageEntry item in input)
		{
			ClientChatMessageEntry clientChatMessageEntry = new ClientChatMessageEntry(item);
			clientChatMessageEntry.CheckForModeration(Game.State.ModerationManager.BannedUserList);
			if (!clientChatMessageEntry.IsRemovedByModerator)
			{
				clientMessages.Add(clientChatMessageEntry);
			}
		}
		return clientMessages;
	}

	/// <summary>
	/// Marks the banned user's existing kingdom and language messages, then appends one ban-notice
	/// entry. The same object instance goes into both lists, and each append raises that chat's
	/// signals.
	/// </summary>
	private void OnChatUserBanned(UserWithName userWithName)
	{
		ClientChatMessageEntry clientChatMessageEntry = new ClientChatMessageEntry(userWithName);
		_kingdomChatMessages.ForEach(delegate(ClientChatMessageEntry item)
		{
			item.CheckForModeration(userWithName);
		});
		_languageChatMessages.ForEach(delegate(ClientChatMessageEntry item)
		{
			item.CheckForModeration(userWithName);
		});
		_kingdomChatMessages.Add(clientChatMessageEntry);
		NotifyActiveChatChanged(ActiveChat.KingdomChat);
		_kingdomChatListeners.Fire(clientChatMessageEntry);
		_languageChatMessages.Add(clientChatMessageEntry);
		NotifyActiveChatChanged(ActiveChat.LanguageChat);
		_languageChatListeners.Fire(clientChatMessageEntry);
	}

	/// <summary>
	/// Uses the same kingdom RPC, narrowed by the current language. The list is replaced, not
	/// merged, and per-message listeners are not fired; only the active-chat signal may fire.
	/// </summary>
	private global::UnityTools.Threading.IUnityTask<ChatMessageList> GetLanguageChat()
	{
		return Game.Rpc.GetKingdomChat2(new KingdomChatRequest
		{
			Language = Language.ToString()
		}).Then(delegate(ChatMessageList mes)
		{
			_languageChatMessages.Clear();
			_languageChatMessages.AddRange(ConvertToClientList(from item in mes.Messages
				where item.UserId != null && item.UserName != null
				select item));
			NotifyActiveChatChanged(ActiveChat.LanguageChat);
		});
	}

	/// <summary>
	/// Asks for messages older than lastMessageTime (sent as BeforeTicks) and puts them at the
	/// front of the list. History listeners get only the new batch, not the whole list.
	/// </summary>
	public global::UnityTools.Threading.IUnityTask<ChatMessageList> GetLanguageChatHistory(long lastMessageTime)
	{
		return Game.Rpc.GetKingdomChat2(new KingdomChatRequest
		{
			Language = Language.ToString(),
			BeforeTicks = lastMessageTime
		}).Then(delegate(ChatMessageList mes)
		{
			List<ClientChatMessageEntry> olderMessages = ConvertToClientList(from item in mes.Messages
				where item.UserId != null && item.UserName != null
				select item);
			_languageChatMessages.InsertRange(0, olderMessages);
			_languageChatHistoryListeners.Fire(olderMessages);
		});
	}

	/// <summary>
	/// A null Language asks for the kingdom-wide feed. The list is replaced the same way as in
	/// GetLanguageChat.
	/// </summary>
	private global::UnityTools.Threading.IUnityTask<ChatMessageList> GetKingdomChat()
	{
		return Game.Rpc.GetKingdomChat2(new KingdomChatRequest
		{
			Language = null
		}).Then(delegate(ChatMessageList mes)
		{
			_kingdomChatMessages.Clear();
			_kingdomChatMessages.AddRange(ConvertToClientList(from item in mes.Messages
				where item.UserId != null && item.UserName != null
				select item));
			NotifyActiveChatChanged(ActiveChat.KingdomChat);
		});
	}

	/// <summary>
	/// Kingdom-wide counterpart of GetLanguageChatHistory; older messages are prepended and fired
	/// as one batch.
	/// </summary>
	public global::UnityTools.Threading.IUnityTask<ChatMessageList> GetKingdomChatHistory(long lastMessageTime)
	{
		return Game.Rpc.GetKingdomChat2(new KingdomChatRequest
		{
			Language = null,
			BeforeTicks = lastMessageTime
		}).Then(delegate(ChatMessageList mes)
		{
			List<ClientChatMessageEntry> olderMessages = ConvertToClientList(from item in mes.Messages
				where item.UserId != null && item.UserName != null
				select item);
			_kingdomChatMessages.InsertRange(0, olderMessages);
			_kingdomChatHistoryListeners.Fire(olderMessages);
		});
	}

	private global::UnityTools.Threading.IUnityTask<ChatMessageList> GetAllianceChat()
	{
		// The alliance feed takes no parameters; this fetch runs at start-up and again whenever
		// the user joins an alliance.
		return Game.Rpc.GetAllianceChat(global::MelteLio.StrategyX.Common.Api.Void.Instance).Then(delegate(ChatMessageList mes)
		{
			_allianceChatMessages.Clear();
			_allianceChatMessages.AddRange(ConvertToClientList(from item in mes.Messages
				where item.UserId != null && item.UserName != null
				select item));
			NotifyActiveChatChanged(ActiveChat.AllianceChat);
		});
	}

	/// <summary>
	/// Alliance paging uses a separate RPC keyed by UTC ticks rather than BeforeTicks.
	/// </summary>
	public global::UnityTools.Threading.IUnityTask<ChatMessageList> GetAllianceChatHistory(long lastMessageTime)
	{
		return Game.Rpc.GetAllianceChat_Next(new TimeUtcTicks
		{
			UtcTicks = lastMessageTime
		}).Then(delegate(ChatMessageList mes)
		{
			List<ClientChatMessageEntry> olderMessages = ConvertToClientList(from item in mes.Messages
				where item.UserId != null && item.UserName != null
				select item);
			_allianceChatMessages.InsertRange(0, olderMessages);
			_allianceChatHistoryListeners.Fire(olderMessages);
		});
	}

	/// <summary>
	/// The subscription is tied to both dao and the caller's lifetime, so the action is not kept
	/// past either one.
	/// </summary>
	public void ListenActiveChat(global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action action)
	{
		global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime intersection = global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
		_activeChatListeners.Subscribe(intersection, action);
	}

	/// <summary>
	/// Changes to inactive chats are ignored here; they reach only their own per-chat signals.
	/// </summary>
	private void NotifyActiveChatChanged(ActiveChat changedChat)
	{
		if (changedChat == CurrentActiveChat)
		{
			_activeChatListeners.Fire();
		}
	}

	/// <summary>
	/// Any value other than the three members subscribes nothing.
	/// </summary>
	public void ListenChatChangeByKind(global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<ClientChatMessageEntry> action, ActiveChat kind)
	{
		switch (kind)
		{
		case ActiveChat.AllianceChat:
			ListenAllianceChatChange(lifetime, action);
			break;
		case ActiveChat.LanguageChat:
			ListenLanguageChatChange(lifetime, action);
			break;
		case ActiveChat.KingdomChat:
			ListenKingdomChatChange(lifetime, action);
			break;
		}
	}

	public void ListenLanguageChatChange(global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<ClientChatMessageEntry> action)
	{
		global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime intersection = global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
		_languageChatListeners.Subscribe(intersection, action);
	}

	public void ListenKingdomChatChange(global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<ClientChatMessageEntry> action)
	{
		global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime intersection = global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
		_kingdomChatListeners.Subscribe(intersection, action);
	}

	public void ListenAllianceChatChange(global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<ClientChatMessageEntry> action)
	{
		global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime intersection = global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
		_allianceChatListeners.Subscribe(intersection, action);
	}

	public void ListenLanguageChatHistoryChange(global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<List<ClientChatMessageEntry>> action)
	{
		global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime intersection = global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
		_languageChatHistoryListeners.Subscribe(intersection, action);
	}

	public void ListenKingdomChatHistoryChange(global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<List<ClientChatMessageEntry>> action)
	{
		global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime intersection = global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
		_kingdomChatHistoryListeners.Subscribe(intersection, action);
	}

	public void ListenAllianceChatHistoryChange(global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<List<ClientChatMessageEntry>> action)
	{
		global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime intersection = global::MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
		_allianceChatHistoryListeners.Subscribe(intersection, action);
	}

	/// <summary>
	/// Entry point for a pushed kingdom or language message; it is wrapped without the moderation
	/// check that ConvertToClientList applies.
	/// </summary>
	public void KingdomChatChangedNotification(ChatMessageEntry message)
	{
		KingdomChatChanged(new ClientChatMessageEntry(message));
	}

	/// <summary>
	/// An empty or null Language means kingdom-wide. A language equal to the user's current one
	/// goes to the language list. Messages in any other language are dropped.
	/// </summary>
	public void KingdomChatChanged(ClientChatMessageEntry message)
	{
		if (string.IsNullOrEmpty(message.Language))
		{
			_kingdomChatMessages.Add(message);
			NotifyActiveChatChanged(ActiveChat.KingdomChat);
			_kingdomChatListeners.Fire(message);
		}
		else if (message.Language == Language.ToString())
		{
			_languageChatMessages.Add(message);
			NotifyActiveChatChanged(ActiveChat.LanguageChat);
			_languageChatListeners.Fire(message);
		}
	}

	/// <summary>
	/// Entry point for a pushed alliance message; it is wrapped without the moderation check.
	/// </summary>
	public void AllinaceChatChangedNotification(ChatMessageEntry message)
	{
		AllinaceChatChanged(new ClientChatMessageEntry(message));
	}

	/// <summary>
	/// Appends without any language filtering and raises the alliance signals.
	/// </summary>
	public void AllinaceChatChanged(ClientChatMessageEntry message)
	{
		_allianceChatMessages.Add(message);
		NotifyActiveChatChanged(ActiveChat.AllianceChat);
		_allianceChatListeners.Fire(message);
	}

	/// <summary>
	/// Posting only sends the RPC; local lists change only when a message comes back through the
	/// notification methods.
	/// </summary>
	public global::UnityTools.Threading.IUnityTask<BoolAck> PostAllianceChatMessage(string message)
	{
		return Game.Rpc.PostAllianceChatMessage(new ChatMessageRequest
		{
			Text = message
		});
	}

	/// <summary>
	/// Sends through the kingdom RPC with the current language attached, which is how language-chat
	/// posts differ from kingdom-wide ones.
	/// </summary>
	public global::UnityTools.Threading.IUnityTask<BoolAck> PostLanguageChatMessage(string message)
	{
		return Game.Rpc.PostKingdomChatMessage(new ChatMessageRequest
		{
			Text = message,
			Language = Language.ToString()
		});
	}

	public global::UnityTools.Threading.IUnityTask<BoolAck> PostKingdomChatMessage(string message)
	{
		return Game.Rpc.PostKingdomChatMessage(new ChatMessageRequest
		{
			Text = message,
			Language = null
		});
	}

	public global::UnityTools.Threading.IUnityTask<BoolAck> PostMessageToActiveChat(string message)
	{
		switch (_activeChat)
		{
		case ActiveChat.KingdomChat:
			return PostKingdomChatMessage(message);
		case ActiveChat.AllianceChat:
			return PostAllianceChatMessage(message);
		case ActiveChat.LanguageChat:
			return PostLanguageChatMessage(message);
		// Returns null for a value outside the three members, so callers must handle a null task.
		default:
			return null;
		}
	}

	/// <summary>
	/// Moves to the next chat in enum order and wraps to the start, skipping chats that
	/// CanActivateChat refuses. From KingdomChat with no alliance: index 2 (Alliance) is refused, i
	/// wraps to 0 and LanguageChat is picked. The loop always ends because only AllianceChat can be
	/// refused.
	/// </summary>
	public void SwitchActiveChat()
	{
		ActiveChat[] chats = (ActiveChat[])Enum.GetValues(typeof(ActiveChat));
		int nextIndex = Array.IndexOf(chats, CurrentActiveChat) + 1;
		int i;
		for (i = ((nextIndex < chats.Length) ? nextIndex : 0); !CanActivateChat(chats[i]); i = ((i + 1 >= chats.Length) ? 0 : (i + 1)))
		{
		}
		// The setter already saves the choice and fires the active-chat signal when the value
		// changes; the next call fires it again regardless.
		CurrentActiveChat = chats[i];
		NotifyActiveChatChanged(CurrentActiveChat);
	}

	/// <summary>
	/// The alliance chat is available only while UserAllianceInfo is non-null.
	/// </summary>
	private bool CanActivateChat(ActiveChat chat)
	{
		if (chat != ActiveChat.AllianceChat)
		{
			return true;
		}
		return Game.State.AlliancesManager.UserAllianceInfo != null;
	}

	/// <summary>
	/// Removes the user's messages from all three lists by UserId.Id and raises every clear-cache
	/// flag, because views built from the old lists no longer match them.
	/// </summary>
	public void RemoveUserMessages(long userId)
	{
		_kingdomChatMessages.RemoveAll((ClientChatMessageEntry mess) => mess.UserId.Id == userId);
		_languageChatMessages.RemoveAll((ClientChatMessageEntry mess) => mess.UserId.Id == userId);
		_allianceChatMessages.RemoveAll((ClientChatMessageEntry mess) => mess.UserId.Id == userId);
		_needClearCache[ActiveChat.KingdomChat] = true;
		_needClearCache[ActiveChat.LanguageChat] = true;
		_needClearCache[ActiveChat.AllianceChat] = true;
		NotifyActiveChatChanged(CurrentActiveChat);
	}
}
