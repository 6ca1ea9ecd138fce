/*
 * Shows a combat unit's card and, depending on the mode, lets the player train or dismiss some of
 * that unit. An open request carries the unit and mode through OpenWindow to ActivateCore, which
 * calls Setup; Setup resets the slider's range, starts the queue timer and binds every property.
 * Moving the slider, an army change or a boost change revalidates the train price and rebinds, so
 * costs and buttons follow the chosen amount. Requests go to the server, and only refusals are
 * handled here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Scripts.Components;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.RequirementsSystem;
using UnityEngine;
using UnityTools.Threading;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    /// <summary>
    /// One combat unit's card: its stats, and in Train mode how many to train for resources or
    /// gold (beasts go to the beast queue), in Dismiss mode how many to send away from the city.
    /// </summary>
    public class CombatUnitInfo : ATab, ITutorialValueObject
    {
        /// <summary>
        /// What the card is opened for: the stats alone, training, or dismissing.
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// Info sets no amount: ResetAmount leaves the maximum at zero, so CanDismiss and the
            /// train buttons stay off.
            /// </summary>
            Info,
            Train,
            Dismiss
        }

        /// <summary>
        /// The window data the card is opened with: the unit and the mode.
        /// </summary>
        private class OpenData
        {
            /// <summary>
            /// Private, so only the three Open methods build it; any other data passed to
            /// activation is not taken as an open request.
            /// </summary>
            public CombatUnitType UnitType;
            public Mode Mode;
        }

        [SerializeField] private SmartSlider _amountSlider;
        [SerializeField] private TimerWidget _trainingTimer;

        private CombatUnitType _unitType;
        private Mode _mode;
        /// <summary>
        /// Train price and checks for the current amount; null outside Train mode, which empties
        /// the cost fields and turns the train buttons off.
        /// </summary>
        private ValidationResult _validation;

        #region Bindable

        /// <summary>
        /// Returned as Enum, with the binding told that its real type is Mode.
        /// </summary>
        [Bindable(ReturnType = typeof(Mode))]
        private Enum CurrentMode
        {
            get { return _mode; }
        }

        [Bindable]
        private string Name
        {
            // Like the other unit fields, empty while no unit is set, so the bindings can be drawn
            // before Setup.
            get { return _unitType == null ? string.Empty : _unitType.GetLocalizedName(); }
        }

        [Bindable]
        private string Description
        {
            get { return _unitType == null ? string.Empty : _unitType.GetLocalizedDescription(); }
        }

        [Bindable]
        private AsyncSprite UnitIcon
        {
            get { return _unitType == null ? null : IconPreloader.LoadIcon(_unitType, true); }
        }

        [Bindable]
        private string AttackValue
        {
            get { return _unitType == null ? string.Empty : Descriptor.Attack.ToCommaString(); }
        }

        [Bindable]
        private string DefenceValue
        {
            get { return _unitType == null ? string.Empty : Descriptor.Defence.ToCommaString(); }
        }

        [Bindable]
        private string HealthValue
        {
            get { return _unitType == null ? string.Empty : Descriptor.Health.ToCommaString(); }
        }

        [Bindable]
        private string SpeedValue
        {
            get { return _unitType == null ? string.Empty : Descriptor.Speed.ToCommaString(); }
        }

        [Bindable]
        private string CapacityValue
        {
            get { return _unitType == null ? string.Empty : Descriptor.Capacity.ToCommaString(); }
        }

        [Bindable]
        private string UpkeepValue
        {
            get { return _unitType == null ? string.Empty : Descriptor.Upkeep.ToCommaString(); }
        }

        [Bindable]
        private string CountInCity
        {
            // Units of this type now in the city, the same number that caps the dismiss amount.
            get { return _unitType == null ? string.Empty : Game.State.UserArmy.GetAmountInCity(_unitType).ToCommaString(); }
        }

        [Bindable]
        private string Amount
        {
            get { return SelectedAmount.ToCommaString(); }
        }

        [Bindable]
        private string GoldCost
        {
            get { return _validation == null ? string.Empty : _validation.GoldPrice.ToCommaString(); }
        }

        [Bindable]
        private string TimeCost
        {
            get { return _validation == null ? string.Empty : _validation.TimeInSecs.ToTimeString(); }
        }

        [Bindable]
        private Collection ResourceRequirements
        {
            // Built anew on every read, from the requirement items of the current validation.
            get { return new Collection(_validation == null ? null : _validation.ResourcePrice.Items); }
        }

        /// <summary>
        /// Training needs a nonzero amount and every requirement met, the queue being empty among
        /// them.
        /// </summary>
        [Bindable]
        private bool CanTrain
        {
            get { return SelectedAmount > 0 && _validation != null && _validation.AreRequirementsSatisfied; }
        }

        [Bindable]
        private bool CanTrainForGold
        {
            // Gold training is also refused while a tutorial is in progress.
            get { return SelectedAmount > 0 && _validation != null && _validation.AreGoldRequirementsSatisfied && TutorialManager.TutorialInProgress == false; }
        }

        [Bindable]
        private bool CanDismiss
        {
            get { return SelectedAmount > 0; }
        }

        [Bindable]
        private bool IsTraining
        {
            // Beasts check their own queue, all other kinds the common train queue.
            get { return IsBeast ? !Game.State.UserArmy.IsBeastsTrainQueueEmpty() : !Game.State.UserArmy.IsTrainQueueEmpty(); }
        }

        #endregion

        private CombatUnitDescriptor Descriptor
        {
            // Looked up on each read, for whatever unit is set now.
            get { return Data.GetDescriptorForCombatUnit(_unitType); }
        }

        private bool IsBeast
        {
            get { return _unitType != null && _unitType.Kind == CombatUnitKind.Beasts; }
        }

        private ulong SelectedAmount
        {
            // A card without a slider always has zero selected, so none of its actions go through.
            get { return _amountSlider == null ? 0 : _amountSlider.Value; }
        }

        public object GetTutorialValue()
        {
            // Gives the tutorial the unit's name, or null before any unit is set.
            return _unitType == null ? null : _unitType.Name;
        }

        public void OpenInfo(CombatUnitType unitType)
        {
            OpenWindow(new OpenData { UnitType = unitType, Mode = Mode.Info });
        }

        public void OpenForTrain(CombatUnitType unitType)
        {
            OpenWindow(new OpenData { UnitType = unitType, Mode = Mode.Train });
        }

        public void OpenForDismiss(CombatUnitType unitType)
        {
            OpenWindow(new OpenData { UnitType = unitType, Mode = Mode.Dismiss });
        }

        /// <summary>
        /// Fills the tab in place, for a layout that holds it inside another tab; that tab
        /// activates this one first.
        /// </summary>
        public void Show(CombatUnitType unitType, Mode mode)
        {
            gameObject.SetActive(true);
            Setup(unitType, mode);
        }

        protected override void ActivateCore(object data)
        {
            // Both listeners end with the tab's Lifetime.
            Game.State.UserArmy.ListenArmyChange(Lifetime, OnArmyChanged);
            Game.State.BoostsBag.ListenBoostChange(Lifetime, boosts => Refresh());
            if (_amountSlider != null)
            {
                // Added here and removed in DeactivateCore; each activation needs a matching
                // deactivation, or Refresh runs once per extra handler.
                _amountSlider.OnValueChanged += OnAmountChanged;
            }

            // Data other than an open request keeps the unit shown before, if any.
            var openData = data as OpenData;
            if (openData != null)
            {
                Setup(openData.UnitType, openData.Mode);
            }
            else if (_unitType != null)
            {
                Setup(_unitType, _mode);
            }
        }

        protected override void DeactivateCore()
        {
            if (_amountSlider != null)
            {
                _amountSlider.OnValueChanged -= OnAmountChanged;
            }
        }

        private void Setup(CombatUnitType unitType, Mode mode)
        {
            _unitType = unitType;
            _mode = mode;

            if (!Game.IsPCVersion)
            {
                // Outside the PC version the window title shows the unit's name; this reads the
                // name, so Setup needs a non-null unit.
                ParentWindow.SetLocalizedTitle(_unitType.GetLocalizedName());
            }

            // ResetAmount validates the new amount before MakeBindReadyAndRebindAll reads the
            // costs.
            ResetAmount();
            SetupTimer();
            MakeBindReadyAndRebindAll();
        }

        /// <summary>
        /// Training is capped by the barracks (or beast pen) capacity, dismissing by the units in
        /// the city. The amount starts at one when any is possible.
        /// </summary>
        private void ResetAmount()
        {
            ulong max = 0;
            switch (_mode)
            {
                case Mode.Train:
                    // The cap is a boost value, the beast or common training capacity. A later
                    // boost change only revalidates through Refresh, so this cap stays until the
                    // next Setup.
                    max = Game.State.BoostsBag.GetCurrentValue(IsBeast ? BoostKind.BeastsTrainCapacityValue : BoostKind.TrainCapacityValue);
                    break;
                case Mode.Dismiss:
                    max = Game.State.UserArmy.GetAmountInCity(_unitType);
                    break;
            }

            if (_amountSlider != null)
            {
                // The last argument is Math.Min(1, max): a max of 0 gives 0, a max of 500 gives 1.
                _amountSlider.Init(max, 0, 0, Math.Min(1UL, max));
            }
            Validate();
        }

        private void Validate()
        {
            // Info and Dismiss need no price, so the validation is cleared instead.
            if (_mode != Mode.Train)
            {
                _validation = null;
                return;
            }

            // Checks the selected amount at the current time, through the beast or the common
            // requirements by kind.
            _validation = IsBeast
                ? Game.RequirementsManager.ValidateBeastsUnitRequirement(_unitType, SelectedAmount, Game.TimeSource.Now)
                : Game.RequirementsManager.ValidateCombatUnitRequirement(_unitType, SelectedAmount, Game.TimeSource.Now);
        }

        private void SetupTimer()
        {
            // With an empty queue the timer is left as it was.
            if (IsTraining && _trainingTimer != null)
            {
                _trainingTimer.Initialize(IsBeast ? TimerKind.BeastsTrainTimer : TimerKind.TrainTimer);
            }
        }

        private void Refresh()
        {
            // Events can arrive before any unit is set; then there is nothing to validate.
            if (_unitType == null)
            {
                return;
            }
            Validate();
            RebindAll();
        }

        private void OnArmyChanged(CityArmyChangedNotification notification)
        {
            if (_unitType == null)
            {
                return;
            }
            // The dismiss limit follows the units left in the city.
            if (_mode == Mode.Dismiss)
            {
                // This also puts the slider back to its start amount, so a chosen amount is lost
                // on every army change in this mode.
                ResetAmount();
            }
            SetupTimer();
            // Refresh then revalidates and rebinds for every mode.
            Refresh();
        }

        private void OnAmountChanged(ulong count, long delta, SmartSlider slider)
        {
            // Each slider move revalidates, so the prices and buttons follow the amount.
            Refresh();
        }

        public void Train()
        {
            SendTrain(ActionKind.ForResources);
        }

        public void TrainForGold()
        {
            SendTrain(ActionKind.ForGold);
        }

        private void SendTrain(ActionKind actionKind)
        {
            if (_unitType == null || SelectedAmount == 0)
            {
                return;
            }

            // The same request goes to all four calls; whether the unit is a beast and whether
            // gold is paid pick the call.
            var request = new TrainRequest { UnitType = _unitType, Amount = SelectedAmount };
            IUnityTask<BoolAck> task;
            if (IsBeast)
            {
                task = actionKind == ActionKind.ForGold ? Rpc.TrainBeastsForGold(request) : Rpc.TrainBeasts(request);
            }
            else
            {
                task = actionKind == ActionKind.ForGold ? Rpc.TrainUnitsForGold(request) : Rpc.TrainUnits(request);
            }
            OnAnswer(task);

            // Logged right after sending, before the server answers and whatever it answers.
            AnalyticsContext.LogArmyEvent(AnalyticsContext.EArmyTrain, request.Amount, _unitType.Kind, _unitType.GetTier(), actionKind);
        }

        /// <summary>
        /// Asks before dismissing, since dismissed units are gone for good.
        /// </summary>
        public void Dismiss()
        {
            if (_unitType == null || SelectedAmount == 0)
            {
                return;
            }

            // Built before the popup opens, so the amount is the one selected when the button was
            // pressed.
            var request = new TrainRequest { UnitType = _unitType, Amount = SelectedAmount };
            UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
            {
                Content = ScriptLocalization.DismissTroopsID,
                Title = ScriptLocalization.DismissID,
                AcceptEvent = () => OnAnswer(Rpc.DismissUnits(request))
            });
        }

        /// <summary>
        /// Opens the shop for the resources the current amount lacks.
        /// </summary>
        public void OpenShopForResources()
        {
            if (_validation == null || _validation.ResourcePrice == null)
            {
                return;
            }

            // Keeps whole requirement entries the inventory falls short of; needing 1,000 of an
            // item with 600 held passes the entry with its count of 1,000, not the 400 missing.
            List<InventoryItem> neededResources = _validation.ResourcePrice.Items.Where(requirement => Game.State.Inventory.Get(requirement.Itemid) < requirement.Count).ToList();
            // Nothing opens when every resource is already covered.
            if (neededResources.Count > 0)
            {
                UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(neededResources);
            }
        }

        public void OpenSkin()
        {
            UI.GetTab<CombatUnitSkinTab>(WindowId.CombatUnitSkin, 0).Open(_unitType);
        }

        public void SetupResourceRequirement(GameObject gObj, object data, bool isNew)
        {
            var requirementWidget = gObj.GetComponent<GenericRequirementItemWidget>();
            var requirement = (InventoryItem)data;
            // A new widget is initialised; a reused one only gets the new requirement.
            if (isNew)
            {
                requirementWidget.InitRequirement(requirement);
            }
            else
            {
                requirementWidget.SetupRequirement(requirement);
            }
        }

        /// <summary>
        /// A refusal is shown as an error; the army itself changes through the server's
        /// notifications.
        /// </summary>
        private void OnAnswer(IUnityTask<BoolAck> task)
        {
            task.Then(ack =>
            {
                if (!ack.Result)
                {
                    // Shows the message id the server returned with the refusal.
                    UI.Manager.ShowError(ack.ErrorMessageId);
                }
            });
        }
    }
}
