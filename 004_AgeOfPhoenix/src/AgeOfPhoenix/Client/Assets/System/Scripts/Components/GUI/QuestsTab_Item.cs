/*
 * Represents one quest row in QuestsTab, and also serves as the shared detail widget with its
 * reward list. Init stores the quest and parent tab and resets the open state without rebinding.
 * The bindable properties read the quest for icon, name, description and trigger type, and an
 * arrow rotation follows the open state. ShowInfo toggles that state and asks the parent tab to
 * place the detail widget. ShowDetailInfo rebuilds the loot widgets and rebinds. Claim passes the
 * quest id to quest state and then calls OnClaimQuest.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.Api;
using System;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
		public class QuestsTab_Item : Binding.APropertyBindableBehaviour, ITutorialValueObject
		{
			private bool _canClaim;
			
			[SerializeField]	public Transform InfoContainer;
			[SerializeField]	public Transform _lootContent;
			[SerializeField]	public GenericItemWidget _lootItem_Prefab;
			
			/// <summary>
			/// Must be set, by Init or by QuestsTab, before any binding reads it.
			/// </summary>
			public QuestDescriptor QuestDescriptor { get; set; }

			[Binding.Bindable]
				public bool CanClaim
				{
					get { return _canClaim; }
					set
					{
						_canClaim = value;
						// Raises a single property change, so bound views update without a full
						// rebind.
						RaisePropertyChanged("CanClaim");
					}
				}
			
				[Binding.Bindable]
				private AsyncSprite Icon
				{
					get { return IconPreloader.LoadIcon(QuestDescriptor); }
				}
			
				[Binding.Bindable]
				private string Name
				{
					get { return QuestDescriptor.GetLocalizedName(); }
				}
			
				[Binding.Bindable]
				private string Description
				{
					get { return QuestDescriptor.GetLocalizedDescription(); }
				}
			
				/// <summary>
				/// Exposed as Enum, with ReturnType naming QuestTrigger as the concrete type for
				/// the binding.
				/// </summary>
				[Binding.Bindable(ReturnType = typeof(QuestTrigger))]
				private Enum QuestType
				{
					get { return QuestDescriptor.TriggerAction; }
				}

			private bool _isOpenedDetailedInfo;

			[Binding.Bindable] public bool IsOpenedDetailedInfo
			{
				get { return _isOpenedDetailedInfo; }
				set
				{
					_isOpenedDetailedInfo = value;
					// A full rebind refreshes the arrow rotation, which is derived from this flag.
					RebindAll();
				}
			}

			[Binding.Bindable] private Quaternion RotateOpenDetailedInfo
			{
				get
				{
					// Closed gives identity; open gives -90 degrees about Z, a quarter turn.
					var rot = Quaternion.identity;
					rot.eulerAngles = new Vector3(0, 0, _isOpenedDetailedInfo ? -90 : 0);
					return rot;
				}
			}

			private QuestsTab _parentTab;

			public object GetTutorialValue()
			{
				// The tutorial identifies this row by its quest id.
				return QuestDescriptor.Id;
			}

			public void StartQuest()
			{
				Game.TutorialManager.StartQuestTutorial(QuestDescriptor);
				Game.UI.Manager.CloseAll();
			}

			public void ShowInfo()
			{
				// Toggles through the setter so the arrow rebinds; the parent tab then
				// moves the shared detail widget.
				IsOpenedDetailedInfo = !_isOpenedDetailedInfo;
				_parentTab.ShowQuestInfo(this);
			}

			public void Claim()
			{
				Game.State.Quests.ClaimQuest(QuestDescriptor.Id);
				DestroySelf();
			}

			private void DestroySelf()
			{

				// Unity's overloaded equality reports a destroyed component as null, so nothing
				// runs after destruction.
				if (this == null)
				{
					return;
				}
				
                Game.State.Quests.OnClaimQuest();
			}

			public void Init(QuestDescriptor quest, QuestsTab parent, bool showDetail = false)
			{
				// Writes the field directly, bypassing the setter's RebindAll; callers bind
				// afterwards.
				_isOpenedDetailedInfo = false;
				QuestDescriptor = quest;
				_parentTab = parent;
				if (showDetail)
				{
					ShowDetailInfo();
				}
			}

			public void ShowDetailInfo()
			{
				foreach (Transform child in _lootContent)
				{
					child.gameObject.SetActive(false);
					Destroy(child.gameObject);
				}

				_lootContent.DetachChildren();
				// Kept inactive so each clone is shown only after Init and binding.
				_lootItem_Prefab.gameObject.SetActive(false);
				foreach (var item in Game.Data.GetLootContainer(QuestDescriptor.LootContainerId).Slots)
				{
					var itemWidget = Instantiate(_lootItem_Prefab);
					itemWidget.Init(item);
					itemWidget.transform.SetParent(_lootContent, false);
					itemWidget.MakeBindReadyAndRebindAll();
					itemWidget.gameObject.SetActive(true);
				}

				// Rebinds the row itself once the loot widgets exist.
				MakeBindReadyAndRebindAll();
			}
		}
	
}
