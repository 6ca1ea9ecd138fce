/*
 * Frames a tabbed window with a title block and a tabs container, which Open fills with the given
 * tabs and the current one before activating the shell. Multi-touch input is turned off while the
 * shell is enabled and turned back on when it is disabled, unless a tutorial is running. Close
 * hides the shell only when the UI manager reports no history pages.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using I2.Loc;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class WindowShell : MonoBehaviour
	{
		#region Serialized Fields

		[SerializeField] private TitleBlock _title;
		[SerializeField] private TabsContainer _tabs;

		#endregion

		#region Unity Callbacks

		private void OnEnable()
		{
			Input.multiTouchEnabled = false;
		}

		private void OnDisable()
		{
			if(!Game.TutorialManager.TutorialInProgress)
			{
				Input.multiTouchEnabled = true;
			}
		}

		#endregion

		#region Public Methods

		public void SetTitle(string _titleKey)
		{
			_title.SetTitle(_titleKey);
		}

		public void ShowEmpty(bool hideTitle)
		{
			if(hideTitle)
			{
				SetTitle(string.Empty);
			}
			gameObject.SetActive(true);
		}

		public void Open(IEnumerable<ATab> tabs, string _titleKey, ATab current)
		{
			// A current tab that isn't in the list is logged, and the shell is left as it was,
			// neither retitled nor activated.
			if(!tabs.Contains(current))
			{
				Debug.LogError($"Tab {current} does not exist in tabs");
				return;
			}

			// An empty key leaves the previous title in place.
			if(!String.IsNullOrEmpty(_titleKey))
			{
				SetTitle(ScriptLocalization.Get(_titleKey));
			}

			SetTabs(tabs, current);

			gameObject.SetActive(true);
		}

		public void SetTabs(IEnumerable<ATab> tabs, ATab current)
		{
			_tabs.SetTabs(tabs, current);
		}

		public void Close()
		{
			// While any history page remains, the shell and its tabs container stay active.
			if(Game.UI.Manager.HistoryPagesCount == 0)
			{
				gameObject.SetActive(false);
				_tabs.gameObject.SetActive(false);
			}
		}

		public Transform GetTabByIndex(int index)
		{
			return _tabs.GetTabByIndex(index);
		}

		#endregion
	}
}
