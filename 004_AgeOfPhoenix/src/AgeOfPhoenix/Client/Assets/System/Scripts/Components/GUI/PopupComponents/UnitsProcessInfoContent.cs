/*
 * Shows a popup with a list of troop stacks, an optional training timer and a description, all
 * read from the Data object given to Show. Show stores that object, calls the base, and closes the
 * popup at once if no stack has a nonzero amount. It then listens for army changes for the popup's
 * lifetime. Each change either closes the popup or rebinds it. Name and Troops re-filter the
 * stored troops each time they are read, and SetupTroop fills one list widget for each bound
 * troop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components;
using Binding;
using I2.Loc;
using JetBrains.Annotations;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    /// <summary>
    /// Окно с информацией о юнитах в процессе обучения
    /// </summary>
    public class UnitsProcessInfoContent : PopupContent
    {
        #region Sheets / Consts / Fields

        [SerializeField] private TimerWidget _trainingProgress;

        /// <summary>
        /// Set in Show. Every bindable property reads it, so they must not be read before Show has
        /// run.
        /// </summary>
        private Data _data;

        #endregion

        #region Constructors / Destructors
        #endregion

        #region Properties

        [UsedImplicitly, Bindable]
        public string Description
        {
            get { return _data.Description; }
        }

        [UsedImplicitly, Bindable]
        public string Name
        {
            get
            {
                // With exactly one nonzero stack the title is that unit type's localized name.
                // With two or more it is the generic localized "Units" label.
                return ProperTroops.Count() == 1 
                    ? ProperTroops.First().CombatUnitType.GetLocalizedName() 
                    : ScriptLocalization.Units;
            }
        }

        [UsedImplicitly, Bindable]
        public Binding.Collection Troops
        {
            get
            {
                return new Binding.Collection(ProperTroops);
            }
        }

        /// <summary>
        /// The Where is lazy and runs again on every read, so Count() and First() each enumerate
        /// the source list again.
        /// </summary>
        private IEnumerable<Troop> ProperTroops
        {
            get { return _data.Troops.Where(troop => troop.Amount != 0); }
        }

        #endregion

        protected override void Show(object data)
        {
            // The direct cast throws for any type other than Data. A null argument leaves _data
            // null, and the later reads of _data.Troops then fail.
            _data = (Data)data;
            base.Show(data);

            if (ProperTroops.Count() == 0)
            {
                CloseSelf();
                return;
            }

            // The timer is optional. Without a TimerId the progress widget is not initialized.
            if (_data.TimerId != null)
                _trainingProgress.Initialize(_data.TimerId);

            // The subscription is tied to LifetimeDefinition.Lifetime and stops when that lifetime
            // ends.
            Game.State.UserArmy.ListenArmyChange(LifetimeDefinition.Lifetime, OnArmyStateChanged_Close);
        }

        #region Listeners

        private void OnArmyStateChanged_Close(CityArmyChangedNotification notifications)
        {
            // When every amount has dropped to zero the popup closes. Otherwise RebindAll
            // refreshes Name and the troop list with the new amounts.
            if (ProperTroops.Count() == 0)
                CloseSelf();
            else
                RebindAll();
        }

        /// <summary>
        /// Called for each bound Troop. isNew is ignored, so reused widgets are initialized again
        /// with the current type and amount.
        /// </summary>
        public void SetupTroop(GameObject gObj, object data, bool isNew)
        {
            var element = (Troop)data;
            var widget = gObj.GetComponent<TroopItem>();
            widget.Initialize(element.CombatUnitType, element.Amount);
        }
        
        #endregion
        
        [UsedImplicitly]
        public class Data
        {
            public IEnumerable<Troop> Troops;
            public TimerId TimerId;
            public String Description;
        }
    }
}
