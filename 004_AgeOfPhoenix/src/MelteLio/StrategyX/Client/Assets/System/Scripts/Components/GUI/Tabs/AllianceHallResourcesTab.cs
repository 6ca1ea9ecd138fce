/*
 * Shows an alliance hall's stored resources, its tax setting and the alliance's convoys, for a
 * hall held by the player's own alliance. ActivateCore loads the hall info and the game constants,
 * sets up the tax slider and subscribes to hall, rank and convoy events for the tab's Lifetime. It
 * then either shows the cached resources or requests them. Each event handler refreshes the
 * relevant fields and raises change notifications for the bound properties that depend on them.
 * The tax slider only edits a local value, which OnSetTaxClick sends to the server. Convoy data is
 * fetched asynchronously, and the send button stays hidden until the fetch reports a free convoy
 * slot.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;
using UnityTools.Threading;
using Void = MelteLio.StrategyX.Common.Api.Void;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs
{
	public class AllianceHallResourcesTab : AnItemsTab
	{
		[SerializeField] private List<GenericBindableWidget> _resourcesWidgets;
		[SerializeField] private SmartSlider _smartSlider;
		[SerializeField] private MarchItem _convoyPrefab;

		private AllianceHallEssentialInfo _info;

		private int _currentTax;
		private int _minTax;
		private int _maxTax;

		/// <summary>
		/// Tick count of the last tax change, copied from the hall info in OnTaxChanged and used
		/// for the cooldown countdown.
		/// </summary>
		private long _lastTimeTax;

		private TimeSpan _taxChangeCooldown;
		private List<InventoryItem> _resourcesList = new List<InventoryItem>();

		/// <summary>
		/// Cleared or set by OnTaxChanged from the cooldown, and set by the tax-change-available
		/// event.
		/// </summary>
		private bool _isTaxTimerOver;
		/// <summary>
		/// Starts false on each activation and is only set once the convoy request in
		/// OnConvoyUpdated returns.
		/// </summary>
		private bool _isConvoyAvailable;

		private List<MarchInfo> _convoysList = new List<MarchInfo>();

		// ---- for UI -----
		[Bindable]
		private string TaxValue
		{
			get
			{
				return string.Format(I2.Loc.ScriptLocalization.AHCurrentTax, _currentTax) + "%";
			}
		}

		[Bindable]
		private string TaxMaxValue
		{
			get { return _maxTax + "%"; }
		}

		[Bindable]
		private bool ShowSetTaxButton
		{
			get
			{
				return
					CanMakeResourcesAction
					&& _isTaxTimerOver
					&& Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.SetAHTaxAction);
			}
		}

		[Bindable]
		private bool ShowTaxCooldown
		{
			get
			{
				return
					!_isTaxTimerOver
					&& Game.State.AlliancesManager.AllianceActionIsAllowed(
						AllianceManagementActionType.SetAHTaxAction);
			}
		}

		[Bindable]
		private bool ShowSendResourcesButton
		{
			get
			{
				return
					CanMakeResourcesAction
					&& _isConvoyAvailable
					&& Game.State.AlliancesManager.AllianceActionIsAllowed(
						AllianceManagementActionType.SendAHResourcesAction);
			}
		}

		[Bindable]
		private bool ShowPunishedAlert
		{
			get
			{
				return Game.State.StartUserInfo.IsPunishedByAlliance();
			}
		}

		[Bindable]
		private bool ShowShieldsAlert
		{
			get { return !CanMakeResourcesAction; }
		}

		[Bindable]
		private bool NeedTopSpace
		{
			get { return !ShowPunishedAlert && !ShowShieldsAlert; }
		}

		[Bindable]
		private bool ShowConvoysPanel
		{
			// Convoys are hidden from punished members even if any exist.
			get { return _convoysList.Count > 0 && !Game.State.StartUserInfo.IsPunishedByAlliance(); }
		}

		[Bindable]
		private bool CanMakeResourcesAction
		{
			get { return Game.State.AllianceHallManager.ShieldIsUp(_info.HallId); }
		}


		[Bindable]
		private float SliderValue
		{
			get { return _currentTax; }
		}

		[Bindable]
		private bool IsSliderInteractable
		{
			get
			{
				// The slider is interactable only while the tax may be set: the cooldown is over,
				// the hall can act and the member has the right.
				return _isTaxTimerOver
						&& CanMakeResourcesAction
						&& Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.SetAHTaxAction);
			}
		}

		[Bindable]
		private string TaxCooldownTimer
		{
			get
			{
				// Elapsed seconds are capped at the cooldown, so the remainder never goes
				// negative. Example: cooldown 3600 and 1000 s elapsed show 2600 s. If 5000 s have
				// elapsed, 0 is shown.
				long calculatedSeconds = Mathf.Min((int)Game.TimeSource.Now.Subtract(new LocalTicks(_lastTimeTax)).TotalSeconds, (int)_taxChangeCooldown.TotalSeconds);
				long resultingSeconds = (long)(_taxChangeCooldown.TotalSeconds - calculatedSeconds);
				return resultingSeconds.ToTimeString();
			}
		}

		[Bindable]
		private bool HasResources
		{
			get
			{
				// True if any stored item has a non-zero count. An empty list gives false.
				bool result = false;
				_resourcesList.ForEach(item =>
				{
					result |= item.Count != 0;
				});
				return result;
			}
		}

		protected override void ActivateCore(object data)
	    {
		    var incomeData = (AllianceHallInfoCropped)data;

			_info = Game.State.AllianceHallManager.GetAllianceHallInfo(incomeData.HallId);

			ParentWindow.SetLocalizedTitle(incomeData.GetLocalizedName());

		    _maxTax = Game.Data.GetGameConsts().MaxAllianceHallTaxPercent;
		    _taxChangeCooldown = Game.Data.GetGameConsts().AllianceHallTaxChangeCooldownInSeconds;

		    _smartSlider.Init((ulong)_maxTax, (ulong)_minTax, (ulong)_minTax, (ulong)_info.Info.CurrentTax);
		    _smartSlider.OnValueChanged += OnSliderValueChanged;

		    _isConvoyAvailable = false;
		    OnConvoyUpdated();

			Game.Rpc.Notifications.SubscribeAllianceRankChanged(Lifetime, OnMyRankChanged);
		    Game.State.AllianceHallManager.SubscribeOnAHCaptured(Lifetime, OnAhCaptured);
		    Game.State.AllianceHallManager.SubscribeOnAHTaxChanged(Lifetime, (id, i) => OnTaxChanged());
		    Game.State.AllianceHallManager.SubscribeOnAHTaxChangeAvailable(Lifetime, OnTaxChangeAvailable);
		    Game.State.AllianceHallManager.SubscribeOnAHResourcesChanged(Lifetime, (id, bag) => UpdateResourcesData());
			Game.State.AllianceHallManager.SubscribeOnAHConvoyUpdated(Lifetime, march => OnConvoyUpdated());
		    Game.State.AllianceHallManager.SubscribeOnAHStatesChanged(Lifetime, OnStateChanged);

			// With no cached resources a refresh is requested. The resources-changed subscription
			// above then calls UpdateResourcesData when data arrives.
			if (Game.State.AllianceHallManager.GetAllianceHallResources(_info.Info.HallId) == null)
			{
				Game.State.AllianceHallManager.UpdateAllianceHallResources(_info.Info.HallId);
			}
		    else
		    {
				UpdateResourcesData();
			}

		    OnTaxChanged();
			
		    MakeBindReadyAndRebindAll();
		}

		private void UpdateResourcesData()
		{
			var resBag = Game.State.AllianceHallManager.GetAllianceHallResources(_info.Info.HallId);

			foreach (var item in resBag.Items)
			{
				// Widgets are indexed by resource kind minus one. Example: kind 2 goes to widget
				// index 1. Non-resource items and kinds beyond the widget list are skipped.
				if (!item.IsResource() || (int)item.Kind > _resourcesWidgets.Count)
					continue;
				
				var res = _resourcesWidgets[(int)item.Kind - 1];
				res.SetValue("Icon", IconPreloader.LoadIcon(item));
				// Punished members see "0" in place of the real stock.
				res.SetValue("Count", Game.State.StartUserInfo.IsPunishedByAlliance() ? "0" : item.Count.ToResourceString());
				res.MakeBindReadyAndRebindAll();
			}

			_resourcesList.Clear();
			_resourcesList.AddRange(resBag.Items);
			RaisePropertyChanged("HasResources");
		}

	    private void OnTaxChangeAvailable(AllianceHallId hallId)
	    {
		    if (!Equals(hallId, _info.HallId))
			    return;

			_isTaxTimerOver = true;
			RaisePropertyChanged("ShowSetTaxButton");
			RaisePropertyChanged("ShowTaxCooldown");
		    RaisePropertyChanged("IsSliderInteractable");
	    }

	    private void OnTaxChanged()
	    {
		    _lastTimeTax = _info.LastTaxChangeUTCTicks;

		    // The timer counts as running while cooldown minus elapsed time is still positive.
		    // Example: 3600 s cooldown and 600 s elapsed leave 3000 s, so the set-tax button stays
		    // hidden.
		    if (_taxChangeCooldown.TotalSeconds - Game.TimeSource.Now.Subtract(new LocalTicks(_lastTimeTax)).TotalSeconds > 0.0)
			    _isTaxTimerOver = false;
		    else
		    {
			    _isTaxTimerOver = true;
		    }
			_currentTax = _info.CurrentTax;

			RaisePropertyChanged("TaxValue");
			RaisePropertyChanged("ShowSetTaxButton");
			RaisePropertyChanged("ShowTaxCooldown");
		    RaisePropertyChanged("TaxCooldownTimer");
		    RaisePropertyChanged("IsSliderInteractable");
		    RaisePropertyChanged("SliderValue");
	    }

	    private void OnStateChanged(AllianceHallState state)
	    {
			RebindAll();
	    }

		private void OnConvoyUpdated()
		{
			// The request is asynchronous. _isConvoyAvailable and the convoy list only change when
			// the result comes back.
			Game.Rpc.GetAllAHConvoys(Void.Instance).Then(result =>
			{
				// A new convoy can be sent only while fewer than MaxAllianceHallConvoys marches
				// exist.
				_isConvoyAvailable = result.Marches.Count < Game.Data.GetGameConsts().MaxAllianceHallConvoys;

				_convoysList = result.Marches;

				UpdateTimers(result.Marches);

				RefillItems(_convoyPrefab, _convoysList, (item, info) => { item.Init(info); });

				RaisePropertyChanged("ShowConvoysPanel");
				RaisePropertyChanged("ShowSendResourcesButton");
			});
		}

	    private void UpdateTimers(List<MarchInfo> marches)
	    {
		    foreach (var march in marches)
		    {
			    if (march.TimerInfo == null)
				    continue;

				// Each timer is removed before it is added again, so repeated refreshes leave one
				// timer per id.
				Game.Timers.RemoveTimer(march.TimerInfo.Id);
				Game.Timers.AddTimer(march.TimerInfo);
			}
	    }

		public void OnSliderValueChanged(ulong count, long delta, SmartSlider owner)
		{
			// Only the local value changes here. The server learns the new tax only through
			// OnSetTaxClick.
			_currentTax = (int)count;
			RaisePropertyChanged("TaxValue");
			RaisePropertyChanged("ShowSetTaxButton");
		}

		public void OnSetTaxClick()
		{
			var promise = Game.Rpc.ChangeTax(new ChangeAHTaxRequest
			{
				HallId = _info.HallId,
				NewTaxPercent = _currentTax
			});

			// Failures show the server's error message. On success nothing is changed locally
			// here.
			promise.Then(ack =>
			{
				if (!ack.Result)
				{
					Game.UI.Manager.ShowError(ack.ErrorMessageId);
				}
			});
		}

		public void OnSendResourcesClick()
		{
			Game.UI.GetTab<AllianceHallResourcesAidTab>(WindowId.AllianceHallResourcesAid).Open(_info, _info.HallId);
		}

		public override bool AvailableToShow(object data)
	    {
		    var info = (AllianceHallInfoCropped)data;
		    // The tab is offered only when the hall's captor is the player's own alliance.
		    return Game.State.AlliancesManager.IsMyAlliance(info.CapturedBy);
	    }

	    private void OnAhCaptured(AllianceHallId hallId)
	    {
		    // Reacts only when this hall passes to another alliance, and then calls ShowInfo on
		    // the hall's info.
		    if (Equals(_info.Info.HallId, hallId) &&
		        !Game.State.AlliancesManager.IsMyAlliance(_info.Info.CapturedBy))
		    {
				_info.Info.ShowInfo();
		    }
	    }

	    private void OnMyRankChanged(AllianceMemberStatusNotification notif)
	    {
	        if (!Equals(notif.AllianceId, _info.Info.AllianceInfoCropped.AllianceId)) return;

	        // Counts are re-rendered because punishment can hide them. The full rebind recomputes
	        // the permission-dependent visibility flags.
	        UpdateResourcesData();
            RebindAll();
	    }
    }
}
