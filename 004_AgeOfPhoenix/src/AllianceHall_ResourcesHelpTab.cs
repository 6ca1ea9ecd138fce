/*
 * Lets a player pick amounts of alliance hall resources and send them to another user as a trade
 * convoy march, within a per-send limit from the game constants. The tab holds one item per
 * resource, and each item reports slider changes back through a callback to OnValueChanged. That
 * handler sums all items, trims the other items when the sum is over the limit, and stores the
 * total that the bound texts and buttons show. SendResources builds a loot bag from the non-zero
 * items and starts the march. On success the selection is reset. Changes to the hall's resources
 * make each item re-read its maximum.
 */
using System;
using System.Collections.Generic;
using Binding;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public partial class AllianceHall_ResourcesHelpTab : AnItemsTab
{
	[SerializeField]
	private AllianceHall_ResourcesHelpTabItem _itemPrefab;

	// UI
	private ulong _selectedCount;
	private ulong _totalBeSentValue;
	// UI

	private UserInfoCropped _userInfo;

	private bool _enableSend;
	/// <summary>
	/// Set while ResetResources zeroes the items, so OnValueChanged ignores callbacks during that
	/// pass.
	/// </summary>
	private bool _lockedToUpdate;
	/// <summary>
	/// Per-send limit read from AllianceHallResourceLimit on activation. OnValueChanged keeps the
	/// selected total at or below it.
	/// </summary>
	private ulong _canSendCount;

	private SpeedContainer _speedContainer;
	private AllianceHallId _currentHallId;

	// ----- for UI -----

	[Bindable]
	private AsyncSprite PlayerIcon
	{
		get { return IconPreloader.LoadAvatar(_userInfo.UserAvatarInfo); }
	}
	[Bindable]
	private string PlayerName
	{
		get { return _userInfo.UserName; }
	}
	[Bindable]
	private string TimerText
	{
		// Travel time at alliance-hall moving speed, from the current hall's location to the
		// target user's location.
		get { return _speedContainer.TimeRequired(Game.State.AllianceHallManager.GetAllianceHallInfo(_currentHallId).Info.Location, _userInfo.UserLocation)
			.ToTimerStr(true); }
	}
	[Bindable]
	private string SelectedValueText
	{
		get { return _selectedCount.ToCommaString(); }
	}
	[Bindable]
	private string TotalBeSentValueText
	{
		get { return _totalBeSentValue.ToCommaString(); }
	}
	[Bindable]
	private bool SendButtonIsActive
	{
		get { return _totalBeSentValue != 0; }
	}
	[Bindable]
	private bool EnableSend
	{
		// Turns false while a send is in flight, and also whenever nothing is selected, because
		// the getter ANDs it with a non-zero total.
		get { return _totalBeSentValue > 0 && _enableSend; }
		set
		{
			if (_enableSend != value)
			{
				_enableSend = value;
				RaisePropertyChanged("EnableSend");
			}
		}
	}

	public void Open(UserInfoCropped userInfo, AllianceHallId hallId)
	{
		// TimerText, SendResources and RefreshResources all read _currentHallId, so it is stored
		// before the window is opened.
		_currentHallId = hallId;
		OpenWindow(userInfo);
	}

	protected override void ActivateCore(object data)
	{
		_enableSend = true;
		_lockedToUpdate = false;

		ResetResources();

		// The subscription is tied to the tab's Lifetime. RefreshResources filters events down to
		// the current hall.
		Game.State.AllianceHallManager.SubscribeOnAHResourcesChanged(Lifetime, RefreshResources);
		_canSendCount = (ulong)Game.Data.GetGameConsts().AllianceHallResourceLimit;
		_speedContainer = SpeedContainer.GetAllianceHallMovingSpeed(Game.Data);

		var userInfo = data as UserInfoCropped;

		// _userInfo, the item list and the bindings are only set up when the activation data is a
		// UserInfoCropped.
		if (userInfo != null)
		{
			_userInfo = userInfo;

			FillResources();

			MakeBindReadyAndRebindAll();
		}
	}
	
	private void OnValueChanged(AllianceHall_ResourcesHelpTabItem sender)
	{
		if (_lockedToUpdate)
		{
			return;
		}

		// The total is rebuilt from scratch from the live child items, not adjusted by a delta.
		_selectedCount = 0;
		var items = new List<AllianceHall_ResourcesHelpTabItem>();
		_itemsContainer.GetComponentsInChildren(items);

		foreach (var item in items)
		{
			_selectedCount += item.SelectedValue;
		}

		// The excess is taken from the other non-zero items, and the item the user just moved
		// keeps its value. Example: limit 1000, sender 500, A 400, B 400 gives a sum of 1300. A
		// loses 300/2 = 150, leaving a sum of 1150. B then loses 150/1 = 150, the sum reaches 1000
		// and the loop stops.
		if (_selectedCount > _canSendCount)
		{
			ulong releasedItems = 0;
			ulong itemsToRelease = (ulong)items.FindAll(i => i.SelectedValue > 0 && i != sender).Count;

			foreach (var item in items)
			{
				// The share is the remaining excess divided by the number of other items not yet
				// trimmed, so later items absorb what earlier ones couldn't give.
				ulong releasedCount = (ulong)((_selectedCount - _canSendCount) / Mathf.Clamp(itemsToRelease - releasedItems, 0, ulong.MaxValue));

				if (item == sender || item.SelectedValue <= 0)
				{
					continue;
				}

                ulong old = item.SelectedValue;
                // An item can give up no more than it holds. Any shortfall rolls into the next
                // item's share through the larger remaining excess.
                ulong clamped = (ulong) Mathf.Clamp(releasedCount, 0, item.SelectedValue);
                // SetSliderValue suppresses the item's own slider callback, so trimming doesn't
                // re-enter OnValueChanged.
                item.SetSliderValue(old - clamped);

                _selectedCount -= clamped;
				releasedItems++;

				if (_selectedCount <= _canSendCount)
				{
					break;
				}
			}
		}

		foreach (var item in items)
		{
			item.Refresh();
		}

		_totalBeSentValue = _selectedCount;

		RebindAll();
	}

	public void SendResources()
	{
		if (!EnableSend)
		{
			return;
		}

		// Blocks repeated clicks until the march response arrives. Every exit path below
		// re-enables it.
		EnableSend = false;

		var items = new List<AllianceHall_ResourcesHelpTabItem>();
		_itemsContainer.GetComponentsInChildren(items);

		var loot = LootBag.CreateEmptyBag();
		foreach (var item in items)
		{
			if (item.SelectedValue == 0)
			{
				continue;
			}

			loot.Items.Add(new InventoryItem
			{
                Itemid = item.ResourceType.ToItemId(),
				Count = item.SelectedValue,
			});
		}

		// If every item is zero there is nothing to send, so the button is re-enabled without a
		// request.
		if (loot.Items.Count == 0)
		{
			EnableSend = true;
			return;
		}

		Game.State.MapManager.Context.UserMarches.StartAHTradeConvoyMarch(_currentHallId, _userInfo.UserId, loot).Then(response =>
		{
			EnableSend = true;

			if (response.Result)
			{
				// Only a successful march clears the selection. On failure the amounts stay so the
				// user can retry.
				ResetResources();
			}
            else
            {
                Game.UI.Manager.ShowError(response.ErrorMessageId);
            }
		});
	}

    private void RefreshResources(AllianceHallId hallId, LootBag loot)
    {
        if (!_currentHallId.Equals(hallId))
            return;

        var items = new List<AllianceHall_ResourcesHelpTabItem>();
        _itemsContainer.GetComponentsInChildren(items);

        foreach (var item in items)
        {
            item.RefreshMaxResourses();
        }
    }

	private void ResetResources()
	{
		// Zeroing goes through SelectedValue, and the lock keeps OnValueChanged from recomputing
		// while it does.
		_lockedToUpdate = true;
		var items = new List<AllianceHall_ResourcesHelpTabItem>();
		_itemsContainer.GetComponentsInChildren(items);

		foreach (var item in items)
		{
			item.SelectedValue = 0;
		}
		
		_lockedToUpdate = false;
		_selectedCount = 0;
		_totalBeSentValue = 0;
		RebindAll();
	}
}

public class AllianceHall_ResourcesHelpTabItem : APropertyBindableBehaviour
{
	[Bindable]
	private AsyncSprite Icon
	{
		get
		{
			return IconPreloader.LoadIcon(_itemId);
		}
	}

	[Bindable]
	private string Name
	{
		get
		{
			return _itemId.GetLocalizedName();
		}
	}

	[Bindable]
	private float MaxValue
	{
		get
		{
			return _maxValue;
		}
	}

	[Bindable]
	private float Selected
	{
		get
		{
			return _selected;
		}
		set
		{
            // Fractional values are truncated toward zero here, unlike OnSliderValueChanged, which
            // rounds up.
            _selected = (ulong)(value);
            RebindAll();
		}
	}

	[Bindable]
	private string SelectedText
	{
		get
		{
			return _selected.ToCommaString();
		}
		set
		{
			long val;
			// Thousands separators of either style are removed before parsing. A failed parse
			// leaves 0. Example: "1,500" becomes 1500, which is then clamped to [0, _maxValue].
			value = value.Replace(".", String.Empty).Replace(",", String.Empty);
			long.TryParse(value, out val);
			Selected = Mathf.Clamp(val, 0, _maxValue);
		}
	}

	[Bindable]
	private string MaxText
	{
		get
		{
			return _maxValue.ToCommaString();
		}
	}

	public ulong SelectedValue
	{
		get
		{
			return _selected;
		}
		set
		{
			if (value != _selected)
			{
				Selected = value;
			}
		}
	}
    public ResourceType ResourceType
    {
        get
        {
            return _resource;
        }
    }
	private ulong _maxValue;
	private ulong _selected;
	private ulong _maxToSend;
	private Action<AllianceHall_ResourcesHelpTabItem> _onChangeValue;
    private ResourceType _resource;
    private InventoryItem _inventoryItem;
    private ItemId _itemId;
    private AllianceHallId _hallId;
    private bool _ignoreValueChanged;

    public void Initialize(ResourceType resourceType, Action<AllianceHall_ResourcesHelpTabItem> OnValueChange, ulong maxToSend, AllianceHallId hallId)
	{
        _hallId = hallId;
        _resource = resourceType;
        _maxToSend = maxToSend;
        _inventoryItem = Game.State.AllianceHallManager.GetAllianceHallResource(_hallId, _resource);
        _itemId = new ItemId(_inventoryItem.Itemid);
        // The maximum is the lower of the hall's stock and the per-send limit. Example: stock 3000
        // and limit 2000 give 2000.
        _maxValue = (ulong)Mathf.Min(_inventoryItem.Count, _maxToSend);
		_onChangeValue = OnValueChange;
		MakeBindReadyAndRebindAll();
    }

	public void OnSliderValueChanged(Slider slider)
	{
        if (_ignoreValueChanged)
        {
            return;
        }
        // Slider values are rounded up. Example: 12.2 becomes 13.
        _selected = (ulong)Mathf.CeilToInt(slider.value);
		RebindAll();

		if (_onChangeValue != null)
		{
			_onChangeValue(this);
		}
	}

    public void SetSliderValue(ulong value)
    {
        // The flag makes OnSliderValueChanged return if the bound slider reports this programmatic
        // change.
        _ignoreValueChanged = true;
        Selected = value;
        _ignoreValueChanged = false;
    }

    public void RefreshMaxResourses()
    {
        _inventoryItem = Game.State.AllianceHallManager.GetAllianceHallResource(_hallId, _resource);
        _itemId = new ItemId(_inventoryItem.Itemid);
        _maxValue = (ulong)Mathf.Min(_inventoryItem.Count, _maxToSend);
        // If the stock fell below the current selection, the selection is cut to the new maximum.
        // Example: selected 500 and new stock 300 leave 300. The tab is then notified so it can
        // re-total.
        var lowered = _selected > _maxValue;
        if (lowered) _selected = _maxValue;
        RebindAll();
        if (lowered && _onChangeValue != null) _onChangeValue(this);
    }

	public void Refresh()
	{
        // Re-reads the hall's inventory entry without recomputing _maxValue or the selection.
        _inventoryItem = Game.State.AllianceHallManager.GetAllianceHallResource(_hallId, _resource);
        RebindAll();
	}
}
