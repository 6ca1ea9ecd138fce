/*
 * Decides whether the player's city can be moved to a chosen kingdom location and sends the move
 * request. On Show it builds three restriction rows, each holding a checker closure: no marches
 * outside, no stationed reinforcements, and no onslaught-cooldown timer. It then subscribes to
 * march and reinforcement changes and evaluates once. UpdateState sets the bindable CanMove only
 * when every row's checker passes, then refreshes the rows. MoveCity disables the button while the
 * request is pending, and on failure shows the error and evaluates again.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using DocumentBindingById = Binding.DocumentBindingByIdAttribute;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
    public class MoveCityRestrictionsContent : PopupContent
    {
        #region Prefabs
        [SerializeField] private Transform _restrictionPanel;
        [SerializeField] private GameObject _restrictionItem;
        #endregion

        /// <summary>
        /// Rows are created on the first Show and kept afterwards. Later Shows only re-run their
        /// checkers.
        /// </summary>
        private List<RestrictionItem> _restrictonItems;
        private bool _canMove;

        private KingdomLocation _location;
        [Binding.Bindable]
        private bool CanMove
        {
            get { return _canMove; }
            // The change notification is raised only on a real change, so assigning the same value
            // does not trigger a rebind.
            set {
                if (_canMove != value)
                {
                    _canMove = value;
                    RaisePropertyChanged(nameof(CanMove));
                }
            }
        }
        protected override void Show(object data)
        {
            base.Show(data);

            // base.Show has already run, so a payload that is not a location leaves the popup
            // shown without a location, rows or subscriptions.
            if (!(data is KingdomLocation))
                return;

            _location = (KingdomLocation)data;

            // Each created row is parented into _restrictionPanel. Building the list again on
            // every Show would add duplicate rows.
            if (_restrictonItems == null)
            {
                _restrictonItems = new List<RestrictionItem>
                {
                    CreateRestrictionItem().Init("NoArmyOutsideRestriction", () => !Game.State.MapManager.Context.UserMarches.Any()),
                    CreateRestrictionItem().Init("NoReinforcementInTownRestriction", () => Game.State.ReinforcementManager.StationedReinforcementsCount <= 0),
                    CreateRestrictionItem().Init("NoOnslaughtRestriction", () => !Game.Timers.GetAllTimers().Any(timer => timer.TimerKind == TimerKind.OnslaughtCooldown))
                };
            }

            // Both subscriptions are registered against LifetimeDefinition.Lifetime, and each one
            // ends up calling UpdateState.
            Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(LifetimeDefinition.Lifetime, OnMarchChanged);
            Game.State.ReinforcementManager.ListenStationedReinforcementsChange(LifetimeDefinition.Lifetime, OnReinforcementChanged);
            // Evaluates right away so the button and rows match the current game state when the
            // popup opens.
            UpdateState();
        }

        private void OnMarchChanged(MarchInfo march)
        {
            // Only the player's own marches cause a recompute. Changes to other marches are
            // ignored.
            if(Game.State.MapManager.Context.UserMarches.IsPlayerMarch(march.MarchId))
                UpdateState();
        }

        private void OnReinforcementChanged()
        {
            UpdateState();
        }

        private RestrictionItem CreateRestrictionItem()
        {
            // The clone is activated explicitly, so the template object itself can stay inactive.
            var gObj = Instantiate(_restrictionItem);
            gObj.SetActive(true);
            gObj.transform.SetParent(_restrictionPanel);
            // SetParent(parent) keeps the world transform by default, so the local scale is reset
            // to one to undo any scaling inherited from the panel.
            gObj.transform.localScale = Vector3.one;
            return gObj.GetComponent<RestrictionItem>();
        }

        private void UpdateState()
        {
            // For example, if two reinforcements are stationed, the second checker returns false
            // and CanMove becomes false even when the other two pass.
            CanMove = _restrictonItems.All(item => item.CompleteRestriction);
            _restrictonItems.ForEach(x => x.MakeBindReadyAndRebindAll());
        }

        [DocumentBindingById(PopupFields.MoveCity_Ok)]
        public void MoveCity()
        {
            // Disabling first prevents a second request from being sent while the first is still
            // pending.
            CanMove = false;
            Game.State.MapManager.Context.UserKingdom.MoveCity(_location).Then(ans =>
            {
                if (ans.Result)
                {
                    // Unity's overloaded bool check is false once the component has been
                    // destroyed. The UI is closed only if this popup still exists when the answer
                    // arrives.
                    if(this)
                        Game.UI.Manager.CloseAll();
                }
                else
                {
                    Game.UI.Manager.ShowError(ans.ErrorMessageId);
                    // Setting true and then calling UpdateState lets the checkers decide again, so
                    // the button stays disabled if a restriction fails by then.
                    CanMove = true;
                    UpdateState();
                }
            });
        }
    }
}
