/*
 * Provides the shared logic for chat tabs, with subclasses supplying the message source, the live
 * subscription, posting and widget filling. _itemsCache mirrors the messages that already have
 * widgets. On activation, FillItemsDelta spawns widgets for messages missing from the cache, the
 * subclass subscribes for the tab's Lifetime, and the tab binds. Live messages arrive through
 * OnChatChanged, which skips any message the cache already contains. SendChatMessage normalises
 * and censors the text, posts it, and keeps sending disabled until the post completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Map.Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Chat;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using UnityTools.Threading;
using System.Collections;
using AgeOfPhoenix.Client.Assets.System.Core;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
	public abstract class AChatTab<TItem, TData> : AnItemsTab
		where TItem : MonoBehaviour
	{
		[SerializeField] LayoutElement KeyboardFrame;
		[SerializeField] InputField _inputField;
		[SerializeField] TItem _itemPrefab;
		[SerializeField] TItem _itemPrefabMy;
		[SerializeField] GenericBindableWidget _breakLine;

		private float _currentHeight;

		[Binding.Bindable]
		protected string MessageText
		{
			get => _messageText;

			set
			{
				_messageText = value;
				RaisePropertyChanged(nameof(MessageText));
			}
		}

		/// <summary>
		/// As a plain auto-property it raises no change itself, so callers follow it with
		/// RaisePropertyChanged or RebindAll.
		/// </summary>
		[Binding.Bindable]
		protected bool SendEnable { get; set; }

		protected override void ActivateCore(object data)
		{
			SendEnable = true;
			FillItemsDelta();
			
			SubscribeToChatChanged(Lifetime);
			MakeBindReadyAndRebindAll();
			// Copying a name from the user menu then appends that name to this tab's input field.
			UserMenuContent.OnCopyName = OnCopyPlayerName;
		}

		protected abstract void SubscribeToChatChanged(Lifetime lifetime);

		protected virtual void OnChatChanged(TData message)
		{
			// A message already in the cache is ignored; a new one is cached and gets a widget.
			if (_itemsCache.Contains(message))
			{
				return;
			}

			_itemsCache.Add(message);

			var item = SpawnWidget<TItem>(_itemsContainer, GetPrefab(message), true);
			OnItemFilled(item, message);
			RebindAll();
		}

		protected virtual void OnCopyPlayerName(string playerName)
		{
			_inputField.text += string.Format(" {0} ", playerName);
		}

		private TItem GetPrefab(TData item)
		{
			// The player's own messages use _itemPrefabMy when it is set; every other message,
			// including data that is not a ChatMessageEntry, uses _itemPrefab.
			if (item is ChatMessageEntry)
			{
				var msg = item as ChatMessageEntry;
				if (Game.State.IsPlayer(msg.UserId) && _itemPrefabMy != null)
				{
					return _itemPrefabMy;
				}
			}

			return _itemPrefab;
		}

		protected abstract IEnumerable<TData> GetChatMessages();

		private void FillItemsDelta()
		{
			foreach (var message in GetChatDelta())
			{
				var item = SpawnWidget<TItem>(_itemsContainer, GetPrefab(message), true);
				OnItemFilled(item, message);
			}
		}

		protected abstract void OnItemFilled(TItem _item, TData message);

		/// <summary>
		/// On the first call the whole source is cached and the cache list itself is returned.
		/// Later calls treat only the tail beyond the cached count as new. For example, with 10
		/// cached and 13 in the source, GetRange(10, 3) returns and caches the last three. A source
		/// that is the same length or shorter yields an empty list.
		/// </summary>
		protected List<TData> GetChatDelta()
		{
			if (_itemsCache.Count() == 0)
			{
				_itemsCache.AddRange(GetChatMessages());
				return _itemsCache;
			}

			var list = GetChatMessages().ToList();
			if (_itemsCache.Count < list.Count)
			{
				var delta = list.Count - _itemsCache.Count;
				var range = list.GetRange(list.Count - delta, delta);
				_itemsCache.AddRange(range);
				return range;
			}

			return new List<TData>();
		}

		protected abstract IUnityTask<BoolAck> PostChatMessage(string message);

		public void SendChatMessage()
		{
			// A message that ChatUtils deems empty clears the field and posts nothing.
			if (ChatUtils.MessageIsEmpty(MessageText))
			{
				MessageText = string.Empty;
				RaisePropertyChanged(nameof(MessageText));
				return;
			}

			// Disabling send while the post is pending keeps the same text from being sent twice.
			SendEnable = false;
			RaisePropertyChanged(nameof(SendEnable));

			var text = ChatUtils.NormalizeMessage(MessageText);
			text = ChatUtils.WordsCensor(text);

			// Once the post completes, the field is cleared and sending re-enabled whatever the
			// BoolAck holds.
			PostChatMessage(text).Then(req =>
			 {

				 MessageText = string.Empty;
				 SendEnable = true;

				 RebindAll();
			 });

		}

		private string _messageText = string.Empty;
		protected List<TData> _itemsCache = new List<TData>();

		/// <summary>
		/// Uses Android Java classes, so it works only in an Android player. Subtracting the
		/// visible frame height from the screen height gives the pixels covered by the keyboard,
		/// and dividing by the canvas scale factor converts them to canvas units. For example, a
		/// screen of 1920, a visible height of 1200 and a scale of 2 give 360.
		/// </summary>
		public float GetKeyboardSize()
		{
			var scaler = GetComponentInParent<CanvasScaler>();

			using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				using (AndroidJavaObject player = activity.Get<AndroidJavaObject>("mUnityPlayer"))
				using (AndroidJavaObject view = player.Call<AndroidJavaObject>("getView"))
				using (AndroidJavaObject rect = new AndroidJavaObject("android.graphics.Rect"))
				{
					view.Call("getWindowVisibleDisplayFrame", rect);
					return (Screen.height - rect.Call<int>("height")) / scaler.scaleFactor;
				}
			}
		}

		#region cellmarks

		public void AddMarker()
		{
			Game.UI.GetTab<Kingdom_MarkersTab>(WindowId.Markers, 0).OpenForSelect(OnSelectLOcation);
		}

		public void OnSelectLOcation(MapPoint location)
		{
			// Appends the location as "x:y", for example 12:34, with no separating space.
			_inputField.text += string.Format("{0}:{1}", location.x, location.y);
		}

		#endregion
	}
}
