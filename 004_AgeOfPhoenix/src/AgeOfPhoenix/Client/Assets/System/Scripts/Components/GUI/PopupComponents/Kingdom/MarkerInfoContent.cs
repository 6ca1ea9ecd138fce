/*
 * Popup content for creating, editing or removing the map bookmark on one kingdom cell. Show takes
 * a MapPoint, subscribes to bookmark add, remove and update events under the popup's lifetime,
 * calls SetupTypes and then loads the state. UpdateState reads the cell's bookmark, selects that
 * bookmark's type item and drops any typed comment; each bookmark event for this cell repeats it.
 * The type items act as a single-choice group. SaveMarker builds a Bookmark from the comment and
 * the selected type and adds or updates it; RemoveMarker deletes it. Both close the popup.
 */
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using Map.Managers;
using Map.Objects;
using Map.Utils;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
    public partial class MarkerInfoContent : PopupContent
    {
        [UnityEngine.SerializeField]
        private UnityEngine.Transform _typesContainer;

        [UnityEngine.SerializeField]
        private UnityEngine.GameObject _markerTypePrefab;

        /// <summary>
        /// Maps marker type to its item. SaveMarker takes the first selected key, so if no item is
        /// selected First throws.
        /// </summary>
        private readonly Dictionary<KingdomMarkerType, MarkerTypeItem> _typeItems = new Dictionary<KingdomMarkerType, MarkerTypeItem>();
        /// <summary>
        /// Comment entered through the setter; null means the getter falls back to the stored
        /// bookmark comment. UpdateState resets it.
        /// </summary>
        private string _comment;
        private MapPoint _location;
        private Bookmark _marker;
        /// <summary>
        /// Guards against re-entry while the handler itself changes Selected on the items.
        /// </summary>
        private bool _changeTypeInProgress;

        public MarkerInfoContent()
        {
        }

        [Binding.Bindable]
        public bool HasMarker
        {
            get
            {
                return _marker != null;
            }
        }

        [Binding.Bindable]
        public string LocationText
        {
            get
            {
                // Formats the location relative to the user's own kingdom id.
                return _location.ToTagString(Game.State.MapManager.Context.User.KingdomId);
            }
        }

        [Binding.Bindable]
        public string KingdomId
        {
            get
            {
                // Fills the localized location template with the cell's name from the user's
                // kingdom grid.
                return string.Format(ScriptLocalization.location, GetCellName());
            }
        }

        [Binding.Bindable]
        public string LandmarkMaxAmount
        {
            get
            {
                // Free bookmark slots, e.g. a maximum of 10 with 7 saved gives "3"; this goes
                // negative if the count exceeds the maximum.
                return (MaxBookmarkCount - BookmarkCount).ToString();
            }
        }

        [Binding.Bindable]
        public string CurrentLandmarkAmount
        {
            get
            {
                // Shown in red once the limit is reached or passed, e.g. "10/10".
                return MaxBookmarkCount <= BookmarkCount ? string.Format("<color=red>{0}/{1}</color>", BookmarkCount, MaxBookmarkCount) : string.Format("{0}/{1}", BookmarkCount, MaxBookmarkCount);
            }
        }

        [Binding.Bindable]
        public bool IsLandmarkAvailable
        {
            get
            {
                // An existing marker can always be edited, even at the limit; a new marker needs a
                // free slot.
                return _marker != null || MaxBookmarkCount > BookmarkCount;
            }
        }

        [Binding.Bindable]
        public string Comment
        {
            get
            {
                return _comment ?? (HasMarker ? _marker.Comment : string.Empty);
            }
            set
            {
                _comment = value;
            }
        }

        private int BookmarkCount
        {
            get
            {
                // Counts every bookmark, not only those in the current kingdom. The pooled list is
                // returned afterwards.
                var bookmarks = Game.State.MapManager.Context.Bookmark.GetCollection(ListPool<Bookmark>.Pop());
                var count = bookmarks.Count;
                ListPool.Push(bookmarks);
                return count;
            }
        }

        private int MaxBookmarkCount
        {
            get
            {
                // The limit is the current boost value, truncated to an int.
                return (int)Game.State.BoostsBag.GetCurrentValue(BoostKind.LandmarkMaxAmount);
            }
        }

        protected override void Show(object data)
        {
            // Any other data is ignored, and base.Show is not reached, so the popup is not shown.
            if (!(data is MapPoint))
            {
                return;
            }
            _location = (MapPoint)data;
            MapBookmarkManager mapBookmarkManager = Game.State.MapManager.Context.Bookmark;
            mapBookmarkManager.SubscribeOnAdded(LifetimeDefinition.Lifetime, BookmarkAddedHandler);
            mapBookmarkManager.SubscribeOnRemoved(LifetimeDefinition.Lifetime, BookmarkRemovedHandler);
            mapBookmarkManager.SubscribeOnUpdate(LifetimeDefinition.Lifetime, BookmarkUpdatedHandler);
            SetupTypes();
            UpdateState();
            base.Show(data);
        }

        private string GetCellName()
        {
            var cell = Game.State.MapManager.Context.UserKingdom.Grid.Get(_location);
            if (cell != null)
            {
                return cell.Data.GetName();
            }
            // With no cell found, the name comes from the extension method called with null.
            return KingdomCellObjectClientEx.GetName(null);
        }

        private void BookmarkUpdatedHandler(Bookmark bookmark)
        {
            if (_location == bookmark.Cell)
            {
                UpdateState();
            }
        }

        private void BookmarkRemovedHandler(MapPoint cell)
        {
            if (_location == cell)
            {
                UpdateState();
            }
        }

        private void BookmarkAddedHandler(Bookmark bookmark)
        {
            if (_location == bookmark.Cell)
            {
                UpdateState();
            }
        }

        private void OnTypeStateChanged_UpdateTypes(KingdomMarkerType type, bool state)
        {
            if (_changeTypeInProgress)
            {
                return;
            }
            _changeTypeInProgress = true;
            // Unchecking the selected type selects it again, so one type stays selected. Checking
            // a type clears all others, e.g. A selected and B checked leaves only B selected.
            if (!state)
            {
                _typeItems[type].Selected = true;
            }
            else
            {
                foreach (var typeItem in _typeItems)
                {
                    typeItem.Value.Selected = typeItem.Key == type;
                }
            }
            _changeTypeInProgress = false;
        }

        private void UpdateState()
        {
            // Null when this cell has no bookmark; toggle selection is then left as it was.
            _marker = Game.State.MapManager.Context.Bookmark.Get(_location);
            // Drops any unsaved typed comment on every refresh.
            _comment = null;
            if (_marker != null)
            {
                // The bookmark's Index is the marker type key.
                _typeItems[_marker.Index].Selected = true;
            }
            RebindAll();
        }

        public void SaveMarker()
        {
            if (!IsLandmarkAvailable)
            {
                return;
            }
            MapBookmarkManager mapBookmarkManager = Game.State.MapManager.Context.Bookmark;
            Bookmark bookmark = new Bookmark
            {
                Comment = Comment,
                Cell = _location,
                Index = _typeItems.First(item => item.Value.Selected).Key
            };
            // Update versus add depends on whether the cell already has a bookmark. Only an add
            // changes the count, so only that branch raises IsLandmarkAvailable.
            if (mapBookmarkManager.Get(_location) != null)
            {
                mapBookmarkManager.Update(bookmark);
            }
            else
            {
                mapBookmarkManager.Add(bookmark);
                RaisePropertyChanged("IsLandmarkAvailable");
            }
            CloseSelf();
        }

        public void OpenShop()
        {
            PurchaseShopItemsTab purchaseShopItemsTab = Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems, 0);
            // Opens the purchase window on the landmarks shop.
            purchaseShopItemsTab.Open(ShopKind.Landmarks);
        }

        public void RemoveMarker()
        {
            Game.State.MapManager.Context.Bookmark.Remove(_location);
            RaisePropertyChanged("IsLandmarkAvailable");
            CloseSelf();
        }

    }
}
