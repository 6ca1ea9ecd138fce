/*
 * Acts as the toggle header for one ATab. Assigning Tab rewires the toggle's listener, shows the
 * icon object only if the tab has an icon, and binds. Turning the toggle on or off activates or
 * deactivates the tab and rebinds. Caption, icon and notification counts are read live from the
 * tab on each bind. LateUpdate feeds the marker's aspect ratio to an optional VFX material.
 */
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Core;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class TabMarker : APropertyBindableBehaviour
	{
		[SerializeField] Toggle _toggle;
		[SerializeField] Material _vfxMaterial;
		[SerializeField] GameObject _iconObject;

		private ATab _tab;

		[Bindable] public bool IsActive => _toggle.isOn;
		[Bindable] public string Caption => ScriptLocalization.Get(_tab.TitleKey);
		[Bindable] public AsyncSprite Icon => _tab.Icon;
		[Bindable] public bool ShowNotification => _tab.GetNotificationsCount() != 0;
		[Bindable] public string NotificationCount => _tab.GetNotificationsCount().ToString();
		[Bindable] public bool ShowCompletedNotification => _tab.GetCompletedNotificationsCount() != 0;
		[Bindable] public string CompletedNotificationCount => _tab.GetCompletedNotificationsCount().ToString();

		public ATab Tab
		{
			get => _tab;
			set
			{
				_tab = value;
				// RemoveAllListeners also drops any action added through SetToggleAction, so such
				// actions must be added after Tab is assigned.
				_toggle.onValueChanged.RemoveAllListeners();
				_toggle.onValueChanged.AddListener(ToggleChanged);
				_iconObject.SetActive(_tab.HasIcon());
				MakeBindReadyAndRebindAll();
			}
		}

		public Toggle Toggle => _toggle;
		public object Data { get; set; }

		public void SetToggleAction(UnityEngine.Events.UnityAction<bool> action)
		{
			_toggle.onValueChanged.AddListener(action);
		}

		void ToggleChanged(bool isOn)
		{
			// The tab changes only when the toggle and the tab's active state disagree, so a
			// repeated event does not activate or deactivate it twice.
			if (isOn && !_tab.gameObject.activeSelf)
			{
				_tab.Activate(true);
				RebindAll();
			}
			else if (!isOn && _tab.gameObject.activeSelf)
			{
				_tab.Deactivate();
				RebindAll();
			}
		}

		private void LateUpdate()
		{
			if (_vfxMaterial == null)
				return;

			RectTransform t = GetComponent<RectTransform>();
			// _Ratio is height over width; for example, a rect 40 high and 160 wide gives 0.25.
			_vfxMaterial.SetFloat("_Ratio", t.rect.height / t.rect.width);
		}
	}
}
