/*
 * Builds the quest list window: a recommended quest item, a Done category of claimable completed
 * quests, and one category per trigger action holding that trigger's suggested quests. Activation
 * clears the list, fills it, and subscribes for the tab's lifetime to two events. Completed-count
 * changes refill only the Done category; quest completions rebuild everything. Items call
 * ShowQuestInfo to toggle one shared detail widget. That widget is created lazily, moved under the
 * clicked item's info container, and moved back under the tab when hidden or before a rebuild.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Extensions;
using MelteLio.StrategyX.Common.Api;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using I2.Loc;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class QuestsTab : AnItemsTab
	{
		private List<QuestDescriptor> _suggestedQuests;

		[SerializeField]	private QuestsTab_Item _itemPrefab;
		[SerializeField]	private QuestsTab_Item _detailedInfoPrefab;
		[SerializeField]	private QuestsTab_Category _categoryPrefab;

		[GroupAttribute("Recomended Quest")]
		[SerializeField]	private Transform _recomendedContainer;
		[SerializeField]	private QuestsTab_Item _recomendedItem;

		[GroupAttribute("Icons")]
		[SerializeField]	private Sprite _iconDone;
		[SerializeField]	private Sprite _iconBuild;
		[SerializeField]	private Sprite _iconTrain;
		[SerializeField]	private Sprite _iconResearch;

		/// <summary>
		/// Done category widget. It is reset to null before every rebuild so FillCompleted spawns a
		/// fresh one in the cleared container.
		/// </summary>
		private QuestsTab_Category _completedContainer;
		/// <summary>
		/// Single detail widget shared by all items; it stays null until the first ShowQuestInfo.
		/// </summary>
		private QuestsTab_Item _detailedInfoInstance;

		public override uint GetCompletedNotificationsCount()
		{
			// The completed-notification badge shows the completed quest count from quest state.
			return (uint)Game.State.Quests.CompletedQuestsCount;
		}

		public override void Open()
		{
			_suggestedQuests = null;
			_recomendedContainer.gameObject.SetActive(false);
			OpenWindow();
		}

		public void StartRecomendedQuest()
		{
			// Does nothing when no quest is recommended.
			if (Game.State.Quests.RecommendedQuest != null)
			{
				Game.TutorialManager.StartQuestTutorial(Game.State.Quests.RecommendedQuest);
				Game.UI.Manager.CloseAll();
			}
		}

		public void ShowQuestInfo(QuestsTab_Item item)
		{
			// Created on first use, directly under the info container of the clicked item.
			if (_detailedInfoInstance == null)
			{
				_detailedInfoInstance = _detailedInfoPrefab.InstantiatePrefab<QuestsTab_Item>(item.InfoContainer);
			}

			// Called after the item has toggled its own flag. Only an opening toggle copies the
			// item's quest and claim flag and moves the widget under that item; a closing toggle
			// just hides it.
			if(item.IsOpenedDetailedInfo)
			{
				_detailedInfoInstance.QuestDescriptor = item.QuestDescriptor;
				_detailedInfoInstance.CanClaim = item.CanClaim;
				_detailedInfoInstance.transform.SetParent(item.InfoContainer);
				_detailedInfoInstance.ShowDetailInfo();
			}
			_detailedInfoInstance.gameObject.SetActive (item.IsOpenedDetailedInfo);
		}

		public void HideQuestInfo()
		{
			if (_detailedInfoInstance != null)
			{				
				// Returned under the tab so that it is no longer a child of any item container.
				_detailedInfoInstance.transform.SetParent (transform);
				_detailedInfoInstance.gameObject.SetActive (false);
			}
			
		}

		protected override void ActivateCore(object data)
		{
			_itemPrefab.gameObject.SetActive(false);

			ResetScrollPosition(true); 	
			// Reset because the Done category is spawned inside _itemsContainer, which is cleared
			// next.
			_completedContainer = null;
			ClearContainer(_itemsContainer);

			FillQuests();

			// Count changes refresh only the Done category. A completion event rebuilds the whole
			// list through FillQuests and ignores the ids passed.
			Game.State.Quests.ListenCompletedCountChanged(Lifetime, FillCompleted);
			Game.State.Quests.ListenQuestComplete(Lifetime, ids => { FillQuests(); });
		}

		protected override void DeactivateCore()
		{
			HideQuestInfo();
			// Stores 1 under the Quests window id on deactivation; QuestsUnionTab stores 2 under
			// the same id.
			Game.UI.Manager.AddDataToWindowStorage(WindowId.Quests, 1);
		}

		private void FillCompleted(int completedCount)
		{
			// With zero completed quests nothing is spawned, and any existing category is hidden
			// below. With a count of 3, the category is reused or spawned, cleared, and filled
			// with the completed quests as claimable items.
			if (completedCount > 0)
			{
				// Reuses the widget when it exists, so repeated count changes never add a second
				// Done category.
				_completedContainer = _completedContainer ?? SpawnWidget(_itemsContainer, _categoryPrefab);
				_completedContainer.Title = ScriptLocalization.Category_Done_Name;
				_completedContainer.Icon = Game.ResourceProvider.GetSprite(_iconDone);
				ClearContainer(_completedContainer.ItemsContainer);
				FillItems(_completedContainer.ItemsContainer, _itemPrefab, Game.State.Quests.CompletedQuest, SetDoneItems);
			}

			if (_completedContainer != null)
			{
				_completedContainer.gameObject.SetActive(completedCount > 0);
			}
		}

		private void FillQuests()
		{
			ClearContainer(_itemsContainer);

			// Hides the shared detail widget and returns it under the tab, so no rebuilt item
			// starts with it open.
			if (_detailedInfoInstance != null)
			{
				_detailedInfoInstance.gameObject.SetActive(false);
				_detailedInfoInstance.transform.SetParent(transform);
			}
			
			if (Game.State.Quests.RecommendedQuest != null)
			{
				FillRecomendedQuest(Game.State.Quests.RecommendedQuest);
			}
			else
			{
				_recomendedContainer.gameObject.SetActive(false);
			}

			// Forces FillCompleted to spawn a new Done category in the container cleared above.
			_completedContainer = null;
			FillCompleted(Game.State.Quests.CompletedQuestsCount);

			// Groups suggested quests by trigger action, and each group becomes one category of
			// unclaimable items. For example, two build quests and one train quest give a build
			// category with two items and a train category with one.
			FillItems(_itemsContainer, _categoryPrefab, Game.State.Quests.SuggestedQuest.GroupBy(x => x.TriggerAction), SetCategory);

			// The tutorial manager is notified only after the list has been rebuilt.
			Game.UI.Manager.NotifyOnTutorialAction(this);
		}

		private T InstantiatePrefab<T>(GameObject go) 
		{
			// Clones into ItemsContainer without keeping world position, then returns the
			// requested component from the clone.
			var myGameObject = Instantiate (go, ItemsContainer, false);
			return myGameObject.GetComponent<T>();
		}

		#region Set info/setup

		private void FillRecomendedQuest(QuestDescriptor quest)
		{
			var recomendedItem = InstantiatePrefab<QuestsTab_Item>(_recomendedItem.gameObject);
			// Passing true makes the item load its loot immediately.
			recomendedItem.Init(quest, this, true);  
			recomendedItem.MakeBindReadyAndRebindAll();
			recomendedItem.gameObject.SetActive(true);
		}

		private void SetDoneItems(QuestsTab_Item item, QuestDescriptor desc)
		{
			// CanClaim is set before Init, which leaves the flag unchanged.
			item.CanClaim = true;
			item.Init(desc, this);
		}

		private void SetCategory(QuestsTab_Category widget, IGrouping<QuestTrigger, QuestDescriptor> desc)
		{
			widget.Title = desc.Key.GetLocalizedName();

			// An unknown trigger logs an error, keeps the localized title and still fills its
			// items, but leaves the icon unset.
			switch (desc.Key)
			{
				case QuestTrigger.BuildTrigger:
					widget.Icon = Game.ResourceProvider.GetSprite(_iconBuild);
					break;
				case QuestTrigger.TrainTrigger:
					widget.Icon = Game.ResourceProvider.GetSprite(_iconTrain);
					break;
				case QuestTrigger.ResearchTrigger:
					widget.Icon = Game.ResourceProvider.GetSprite(_iconResearch);
					break;
				default:
					Debug.LogError("[QuestsTab] - SetCategory: QuestTrigger not exists: " + desc.Key);
					break;
			}

			FillItems(widget.ItemsContainer, _itemPrefab, desc.ToList(), SetItem);
		}

		private void SetItem(QuestsTab_Item item, QuestDescriptor desc)
		{
			item.CanClaim = false;
			item.Init(desc, this);
		}
		#endregion
	}
}
