/*
 * Wraps a set of ATab components in one page window that a WindowShell draws. Open packs the
 * chosen tab and optional data into a TabWindowHistoryData and hands it to the UI manager as a
 * page. Show reads that object back, filters the tabs by AvailableToShow with its data and asks
 * the shell to display them with the requested tab current. SetWindowShell and SetTabs must run
 * before Show, Hide, the title calls or the tab lookups, since all of these read _env and _tabs.
 * The active tab is the one whose GameObject is active, and back clicks and popup notices are
 * forwarded to it.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using MelteLio.StrategyX.Common.Utils;
using System;
using System.Linq;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class GenericWindow : UIController
	{
		#region Public Properties

		public TabWindowHistoryData HistoryData { get; private set; }

		/// <summary>
		/// True only in the PC build and only when the serialized _isWide flag is set.
		/// </summary>
		public bool IsWide
		{
			get
			{
				return Game.IsPCVersion && _isWide;
			}
		}

		#endregion

		#region Serialized Fields

		[SerializeField] private TutorialWindowKind _windowType;
		[SerializeField] private string _titleKey;
		[SerializeField] private bool _isWide;

		#endregion

		#region Private Fields

		private ATab[] _tabs;
		private WindowShell _env;
		
		#endregion

		#region Private Properties

		/// <summary>
		/// Falls back to "no key for " plus the object name when no key is set, so the shell always
		/// gets a non-empty key to localize.
		/// </summary>
		private string TitleKey
		{
			get
			{
				return _titleKey.IsNullOrEmpty() 
					? "no key for " + name 
					: _titleKey;
			}
		}

		#endregion

		#region Public Methods

		public void SetWindowShell(WindowShell shell)
		{
			_env = shell;
		}

		public void SetTabs(ATab[] tabs)
		{
			_tabs = tabs;
			foreach(ATab tab in tabs)
			{
				tab.ParentWindow = this;
			}
		}

		public ATab[] GetAllTabs()
		{
			return _tabs;
		}

		/// <summary>
		/// Returns the first tab whose GameObject is active, or null when none is, as after Hide
		/// with more than one tab.
		/// </summary>
		public ATab GetCurrentTab()
		{
			foreach(ATab activeTab in _tabs)
			{
				if(activeTab.gameObject.activeSelf)
				{
					return activeTab;
				}
			}
			return null;
		}

		public ATab GetTab(Type tabType)
		{
			foreach(ATab tab in _tabs)
			{
				if(tab.GetType() == tabType)
				{
					return tab;
				}
			}
			return null;
		}

		/// <summary>
		/// An out-of-range index is logged and replaced by 0, so the first tab is returned instead.
		/// </summary>
		public ATab GetTab(int index)
		{
			if(index < 0 || index >= _tabs.Length)
			{
				Debug.LogError("Wrong tab index in generic window!");
				index = 0;
			}
			return _tabs[index];
		}

		public Transform GetTabTransform(Type tabType)
		{
			if(_tabs == null)
			{
				return null;
			}
			// The tab's position in _tabs is used as the index into the shell's tab list.
			int index = Array.IndexOf(_tabs, GetTab(tabType));
			return _env.GetTabByIndex(index);
		}

		public Transform GetTabTransform(int index)
		{
			return _tabs == null ? null : _env.GetTabByIndex(index);
		}

		public TutorialWindowKind WindowType
		{
			get
			{
				return _windowType;
			}
		}

		public void SetTitle(string titleKey)
		{
			_env.SetTitle(I2.Loc.ScriptLocalization.Get(titleKey));
		}

		public void SetLocalizedTitle(string localizedTitle)
		{
			_env.SetTitle(localizedTitle);
		}

		public void ResetTitle()
		{
			SetTitle(TitleKey);
		}

		/// <summary>
		/// Every tab is marked as opened for the first time again before the window is shown,
		/// whichever tab is requested.
		/// </summary>
		public void Open(ATab tab, object data = null)
		{
			var historyData = new TabWindowHistoryData()
				{
					Data = data,
					Current = tab
				};
			ResetFirstTimeOpened();
			Game.UI.Manager.ShowWindow(this, historyData, UIShowMode.Page);
		}

		private void ResetFirstTimeOpened()
		{
			foreach (var tab in _tabs)
			{
				if (tab != null)
				{
					tab.IsFirstTimeOpened = true;
				}
			}
		}

		protected override void Show(object data)
		{
			// Data that isn't a TabWindowHistoryData becomes null here, and the shell then opens
			// on the first available tab.
			var historyData = data as TabWindowHistoryData;

			// Points every tab back at this window in case another window set its ParentWindow
			// after SetTabs.
			foreach(ATab tab in _tabs)
			{
				if(tab.ParentWindow != this)
				{
					tab.ParentWindow = this;
				}
			}

			HideTabs();
			// Where is lazy, so AvailableToShow runs again each time the shell or First enumerates
			// the sequence.
			var tabsForShown = _tabs.Where(tab => tab.AvailableToShow(historyData == null ? null : historyData.Data));

			if(historyData != null)
			{
				// Kept so that RefreshTabs can filter with the same data later.
				HistoryData = historyData;
				_env.Open(tabsForShown, TitleKey, historyData.Current);
			}
			else
			{
				_env.Open(tabsForShown, TitleKey, tabsForShown.First());
			}
			
			base.Show(data);
			// Moves the window to the end of its parent's children, so it draws above its
			// siblings.
			transform.SetAsLastSibling();
		}

		/// <summary>
		/// Filters with the HistoryData kept from Show, or with null once Hide has cleared it.
		/// </summary>
		public void RefreshTabs(ATab currentTab)
		{
			HideTabs();
			var tabsForShown = _tabs.Where(tab => tab.AvailableToShow(HistoryData == null ? null : HistoryData.Data));
			_env.Open(tabsForShown, TitleKey, currentTab);
		}

		protected override void Hide(UIController nextController = null)
		{
			_env.Close();
			base.Hide();
			// The active tab is looked up before HideTabs, because with several tabs HideTabs
			// leaves none of them active.
			ATab activeTab = Array.Find(_tabs, tab => tab.gameObject.activeSelf);
			if(activeTab != null)
			{
				activeTab.Deactivate();
			}
			HideTabs();
			HistoryData = null;
		}

		protected override void Close()
		{
			CloseTabs();
		}
		#endregion	
		#region Private Methods

		private void HideTabs()
		{
			// With one tab or none, nothing is deactivated, so a single tab keeps its GameObject
			// state.
			if(_tabs.Length <= 1)
			{
				return;
			}
			foreach(ATab tab in _tabs)
			{
				if(tab == null)
				{
					continue;
				}
				tab.gameObject.SetActive(false);
			}
		}

		private void CloseTabs()
		{
			foreach(ATab tab in _tabs)
			{
				if(tab != null)
				{
					tab.Close();
				}
			}
		}

		public void SaveCurrentTabToHistory(ATab tab)
		{
			Game.UI.Manager.SaveCurrentTabToHistory(tab);
		}

        #endregion

        public override void OnBackClick()
		{
			ATab authorisedTab = Array.Find(_tabs, tab => tab.gameObject.activeSelf);
			if(authorisedTab != null)
				authorisedTab.OnBackClick();
		}

		public override void PopupWillShown()
		{
			ATab authorisedTab = Array.Find(_tabs, tab => tab.gameObject.activeSelf);
			if(authorisedTab != null)
				authorisedTab.PopupWillShown();
		}
	}
}
