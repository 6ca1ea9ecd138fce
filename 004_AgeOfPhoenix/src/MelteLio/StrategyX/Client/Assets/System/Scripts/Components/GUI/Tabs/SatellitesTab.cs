/*
 * Lists the player's satellites and the satellites that were lost, with bulk actions to collect
 * gold and to resolve pending events. Activation clears both containers, builds items sorted by
 * status and then requests the lost list from the server. Satellite, boost and march subscriptions
 * are bound to Lifetime. _satelliteItemList is shared by the handlers, which find items by
 * SatelliteId, and by the bindable button states. Handlers call RebindAll after each change so
 * that the bindable flags and texts are evaluated again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Binding;
using DG.Tweening;
using I2.Loc;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using Void = MelteLio.StrategyX.Common.Api.Void;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs
{
	public class SatellitesTab : AnItemsTab
	{
		[SerializeField] private SatelliteItem _satellitePrefab;
		[SerializeField] private Transform _satellitesContainer;
        [SerializeField] private SatelliteLostedItem _satelliteLostedPrefab;
        [SerializeField] private Transform _satellitesRebelledContainer;

		[SerializeField] [Space] private float _topSpace;

		/// <summary>
		/// Also true while the lost list has not arrived yet, because a null list counts as empty.
		/// </summary>
		[Bindable]
		private bool ShowNoSatellites
		{
			get
			{
                return Game.State.SatelliteManager.UserSatellites.Count <= 0 && (_lostSatelliteDatas == null || !(_lostSatelliteDatas.Count > 0));
            }
		}

		[Bindable]
		private bool ShowUserSatellites
		{
			get { return Game.State.SatelliteManager.UserSatellites.Count > 0; }
		}

		[Bindable]
		private bool ShowLostSatellites
		{
			get { return _lostSatelliteDatas != null && _lostSatelliteDatas.Count > 0; }
		}

		/// <summary>
		/// Set when a resolve request answers with a false Result; it keeps the do-all button gray.
		/// </summary>
		private bool _hasUnavailableEvents = false;

		/// <summary>
		/// Rebuilt on every activation, in creation order; ScrollToItem depends on that order to
		/// find the first item.
		/// </summary>
		private List<SatelliteItem> _satelliteItemList;

		[Bindable]
		private string ControledSatellitesText
		{
			// Counts only player-owned items and inserts the count, wrapped in a color tag, into
			// the localized description.
			get { return string.Format(ScriptLocalization.SatelliteTopUI_Desc, "<color=#F7F0DAFF>" + _satelliteItemList.Where(s => s.SatelliteData.Owner.IsPlayer()).ToList().Count + "</color>"); }
		}

		[Bindable]
		private bool IsDoAllEventsButtonGray
		{
            // Gray when a resolve failed or when no item has an event.
            get { return _hasUnavailableEvents || _satelliteItemList.Where(s => s.HasEvent).ToList().Count == 0; }
		}

		[Bindable]
		private bool IsCollectAllButtonGray
		{
			// Gray unless at least one player-owned item has collected gold above zero.
			get { return _satelliteItemList.Where(s => s.GetCollectedGold() > 0 && s.SatelliteData.Owner.IsPlayer()).ToList().Count == 0; }
		}

		private List<LostSatelliteLogData> _lostSatelliteDatas;

		protected override void ActivateCore(object data)
		{
			SetTitleKey("SatelliteControlTab_Name");
				
			// Moves the list back to the top on every activation.
			_satellitesContainer.localPosition = Vector3.zero;
			_satelliteItemList = new List<SatelliteItem>();
			_hasUnavailableEvents = false;
			
			ClearContainer(_satellitesContainer);
            ClearContainer(_satellitesRebelledContainer);

			SetState(Game.State.SatelliteManager.UserSatellites);
			
            Game.State.SatelliteManager.SubscribeOnSatelliteChanged(Lifetime, OnSatelliteChanged);
			
            Game.State.SatelliteManager.SubscribeOnSatelliteLosted(Lifetime, OnSatelliteLosted);
			
            Game.State.SatelliteManager.SubscribeOnSatelliteAdded(Lifetime, OnSatelliteAdded);

			// Every boost change rebinds each satellite item.
			Game.State.BoostsBag.ListenBoostChange(Lifetime, list => { _satelliteItemList.ForEach(s => s.Rebind()); });

			Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(Lifetime, OnMarchUpdated);
		}

        /// <summary>
        /// Only lost items that are currently active receive the update, because
        /// GetComponentsInChildren skips inactive objects by default.
        /// </summary>
        private void OnMarchUpdated(MarchInfo data)
        {
            foreach (var item in _satellitesRebelledContainer.GetComponentsInChildren<SatelliteLostedItem>())
            {
                item.OnMarchUpdated(data);
            }

        }

        private void SetState(List<RpcSatelliteData> userSatellites)
        {
	        // OrderByDescending on a bool puts true first, so the order is Defending, then Event,
	        // then Capturing, then the rest. The sort is stable, so equal items keep their
	        // incoming order.
	        userSatellites = userSatellites.OrderByDescending(s => SatelliteItem.GetStatus(s) == SatelliteItem.SatelliteStatus.Defending)
		        .ThenByDescending(s => SatelliteItem.GetStatus(s) == SatelliteItem.SatelliteStatus.Event)
		        .ThenByDescending(s => SatelliteItem.GetStatus(s) == SatelliteItem.SatelliteStatus.Capturing).ToList();
	        
			userSatellites.ForEach(CreateSatelliteItem);
			FillLostSatellites();
		}

		private void FillLostSatellites()
		{
            // The callback clears the container itself, so overlapping requests do not duplicate
            // lost items. The data is stored and rebound before the items are created.
            Rpc.GetLostSatellites(Void.Instance).Then(list => {
                ClearContainer(_satellitesRebelledContainer);
                _lostSatelliteDatas = list.Data;
                RebindAll();
                list.Data.ForEach(CreateSatelliteLostedItem);
            });
		}

		private void OnSatelliteChanged(RpcSatelliteData satellite)
		{
            _satelliteItemList.Find(s => s.SatelliteId == satellite.SatelliteId).OnSatelliteChanged(satellite);
            RebindAll();
		}

		private void OnSatelliteLosted(RpcSatelliteData satellite)
		{
            // The item is told the satellite was lost, and the lost list is fetched again so the
            // satellite appears there.
            _satelliteItemList.Find(s => s.SatelliteId == satellite.SatelliteId).OnSatelliteLosted();
            FillLostSatellites();
            RebindAll();
		}

		private void OnSatelliteAdded(RpcSatelliteData satellite)
		{
			CreateSatelliteItem(satellite);
            FillLostSatellites();
            RebindAll();
		}

		private void CreateSatelliteItem(RpcSatelliteData satellite)
		{
			var item = Instantiate(_satellitePrefab, _satellitesContainer);
			item.gameObject.SetActive(true);
			item.Init(satellite, ScrollToItem);
			_satelliteItemList.Add(item);
		}

		private void CreateSatelliteLostedItem(LostSatelliteLogData satellite)
		{
			var item = Instantiate(_satelliteLostedPrefab, _satellitesRebelledContainer);
            item.Init(satellite);
            item.gameObject.SetActive(true);
		}

		/// <summary>
		/// Sends one claim for every user satellite, including those with nothing to collect;
		/// replies are not handled.
		/// </summary>
		public void CollectAll()
		{
            Game.State.SatelliteManager.UserSatellites.ForEach(s =>
            {
                Rpc.ClaimSatelliteGold(new SatelliteId { Id = s.SatelliteId });
            });
		}

		/// <summary>
		/// Sends one positive resolve for each user satellite. Each reply closes the detailed view
		/// of the matching items and rebinds, and a false Result grays the do-all button.
		/// </summary>
		public void CompleteActions()
		{
            Game.State.SatelliteManager.UserSatellites.ForEach(s =>
            {
                _hasUnavailableEvents = false;
                Rpc.ResolveSatelliteCheck(new SatelliteCheckResponse
                {
                    SatelliteId = s.SatelliteId,
                    Code = SatelliteCheckResponseCode.PositiveResponse
                    
                }).Then(r =>
                {
	                if (!r.Result)
	                {
		                _hasUnavailableEvents = true;

	                }
	                _satelliteItemList.FindAll(a => a.SatelliteId == s.SatelliteId).ForEach(sat =>
                    {
                        sat.CloseDetailedView();
                    });
	                RebindAll();
                });

            });
		}

		/// <summary>
		/// With a single item no scrolling is needed. Worked example: anchoredPosition.y of -300,
		/// padding top and bottom of 10 each, _topSpace of 20 gives 300 - 20 = 280, and then + 20 =
		/// 300 for any item but the first. For the first item, 10 - 20 clamps to 0, and 0 + 20 - 20
		/// = 0.
		/// </summary>
		private void ScrollToItem(SatelliteItem item)
		{
			if (_satelliteItemList.Count == 1)
				return;
            
			RectTransform rt =
				(RectTransform) _satelliteItemList.Find(i => i.SatelliteId == item.SatelliteId).transform;
			LayoutGroup lg = _itemsContainer.GetComponent<LayoutGroup>();
			float verticalPaddings = lg != null ? (lg.padding.top + lg.padding.bottom) : 0;
			float desiredPositionY = -rt.anchoredPosition.y;
			desiredPositionY -= verticalPaddings;
			desiredPositionY = Mathf.Clamp(desiredPositionY, 0f, float.MaxValue);
			desiredPositionY += _satelliteItemList.FindIndex(i => i.SatelliteId == item.SatelliteId) != 0
				? _topSpace
				: _topSpace - (lg != null ? lg.padding.vertical : 0);
			// Any running tween on the container is killed before a new half-second tween starts;
			// when it finishes, the scroll inertia is stopped.
			_itemsContainer.DOKill();
			_itemsContainer.DOLocalMoveY(desiredPositionY, .5f).SetEase(Ease.InOutQuart).SetUpdate(UpdateType.Normal).OnComplete(() => { _scrollRect.StopMovement(); });
		}

		public override uint GetCompletedNotificationsCount()
		{
			return (uint) Game.State.CampaignManager.GetCompletedQuestsCount();
		}

		public override uint GetNotificationsCount()
		{
			return (uint) Game.State.CampaignManager.GetActiveQuestsCount();
		}
	}
}
