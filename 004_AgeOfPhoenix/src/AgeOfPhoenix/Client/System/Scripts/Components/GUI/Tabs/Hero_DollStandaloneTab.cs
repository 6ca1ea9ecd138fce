/*
 * Shows the hero doll with an embedded area for one sub-tab at a time, plus buttons for skin,
 * name, skills, bonuses, XP, energy and equipment slots. GetActiveTab is the shared path: it hides
 * every child of the container, fetches the requested tab, optionally passes data through the
 * parent window's history, then parents and activates the tab there. The chosen window id is
 * remembered in _activeWindow, so reactivating the doll reopens the same sub-tab, and closing
 * resets it to skills.
 */
using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.Events;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
	public class Hero_DollStandaloneTab : Hero_DollTab
	{
		[SerializeField]
		private RectTransform _windowContainer;

		/// <summary>
		/// Default sub-tab, and the value OnClose restores so the next open starts on skills.
		/// </summary>
		private WindowId _activeWindow = WindowId.HeroSkillsUnion;

		protected override void ActivateCore(object data)
		{
			base.ActivateCore(data);
			// Runs after the base activation so the remembered sub-tab reappears inside the
			// freshly activated doll.
			GetActiveTab(_activeWindow);
		}

		protected override void OnClose()
		{
			_activeWindow = WindowId.HeroSkillsUnion;
			base.OnClose();
		}

		public ATab GetActiveTab(WindowId windowId, object tabData = null, int tabIndex = 0)
		{
			// Children are hidden before the lookup, so a missing tab leaves the container empty
			// and _activeWindow unchanged.
			foreach (Transform child in _windowContainer.GetChildren())
			{
				child.gameObject.SetActive(false);
			}
			ATab tab = Game.UI.GetTab(windowId, tabIndex);
			if (tab == null)
			{
				return null;
			}
			if (tabData != null)
			{
				// Sub-tab data goes through the parent's history entry, and only a non-null value
				// overwrites what is already stored.
				ParentWindow.HistoryData.Data = tabData;
			}
			tab.SetParentWindow(ParentWindow, _windowContainer);
			tab.Activate(false);
			_activeWindow = windowId;
			return tab;
		}

		public void ChangeSkin()
		{
			Game.UI.GetTab<HeroChangeSkinTab>(WindowId.HeroChangeSkin).Open();
		}

		public void ChangeName()
		{
			Game.UI.OpenPopup(PopupId.HeroChangeNamePopup);
		}

		public void OpenSkills()
		{
			GetActiveTab(WindowId.HeroSkillsUnion);
		}

		public void OpenBonuses()
		{
			GetActiveTab(WindowId.HeroBonuses);
		}

		public void OpenXp()
		{
			// At max level the XP shop is not opened and the click does nothing.
			if (!_hero.IsMaxLevelReached())
			{
				GetActiveTab(WindowId.PurchaseShopItems, ShopKind.Xp);
			}
		}

		public void OpenEnergy()
		{
			GetActiveTab(WindowId.PurchaseShopItems, ShopKind.Energy);
		}

		public void EquipSlot(int slot)
		{
			// Three outcomes: the player's own hero with items of this kind gets the equipment
			// list; another hero with such items gets info on the first equipped item in the
			// slot's category, which may be null; the own hero without items gets a dialog whose
			// accept opens forge tab index 2 on that kind.
			EquipmentKind equipmentKind = SlotToEquipmentKind(slot);
			EquipmentSlot equipmentSlot = SlotIndexToEquipmentSlot(slot);
			if (GetEquipmentItems(equipmentKind).Any())
			{
				if (IsSelf)
				{
					GetActiveTab(WindowId.EquipmentItems, equipmentKind);
				}
				else
				{
					Game.UI.GetTab<Equipment_ItemInfoTab>(WindowId.EquipmentItemInfo).OpenInfo(_userStats.EquippedGear.EquipmentItem.FirstOrDefault((EquipmentItem item) => item.IsInCategory(equipmentSlot)));
				}
			}
			else if (IsSelf)
			{
				// The localization key is the enum name plus "_Name".
				string content = string.Format(ScriptLocalization.HeroNoEquipmentContent, ScriptLocalization.Get(equipmentKind + "_Name"));
				Game.UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
				{
					Content = content,
					Title = ScriptLocalization.AttentionTitle,
					AcceptEvent = delegate
					{
						Game.UI.GetTab<Forge_EquipmentTab>(WindowId.Forge, 2).Open(equipmentKind);
					}
				});
			}
		}
	}
}
