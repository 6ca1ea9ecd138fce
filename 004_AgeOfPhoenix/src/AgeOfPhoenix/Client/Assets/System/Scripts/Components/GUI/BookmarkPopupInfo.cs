/*
 * Shows the bookmark on the currently selected map cell. OnEnable looks up the bookmark for that
 * cell and raises both bound properties. OpenMarkerInfo opens the marker popup for the same cell.
 * Both return early when no cell is selected, and then _marker keeps whatever it held before.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using Map.Objects;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class BookmarkPopupInfo : APropertyBindableBehaviour
    {
        [Bindable]
        public Enum Type => _marker == null ? KingdomMarkerType.Other : _marker.Index;

        [Bindable]
        public bool IsLandmarkExist => _marker != null;

        private Bookmark _marker;

        public void OpenMarkerInfo()
        {
            KingdomLocation kl = Game.State.MapManager.View.SelectedCell;
            if (kl == null)
            {
                return;
            }
            Game.UI.OpenPopup(PopupId.MarkerInfoPopUp, (MapPoint)kl);
        }

        private void OnEnable()
        {
            KingdomLocation kl = Game.State.MapManager.View.SelectedCell;
            if (kl == null)
            {
                return;
            }
            _marker = Game.State.MapManager.Context.Bookmark.Get(kl);
            RaisePropertyChanged(nameof(Type));
            RaisePropertyChanged(nameof(IsLandmarkExist));
        }
    }
}
