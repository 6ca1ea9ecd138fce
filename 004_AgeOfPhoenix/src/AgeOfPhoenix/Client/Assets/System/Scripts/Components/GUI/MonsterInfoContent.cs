/*
 * Shows a popup describing the monster standing on one kingdom map cell: its name, level,
 * description, health and loot materials. Show accepts only a KingdomLocation, subscribes to grid
 * cell changes for the popup's lifetime and computes state before the base Show runs. Each refresh
 * looks up a MonsterDescriptor from the inherited cell object's monster kind and level, then
 * rebinds every bindable property, so all presenter getters read the freshly chosen descriptor.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class MonsterInfoContent : MapObjectPopupContent
    {
        #region Presenter

        [Binding.Bindable]
        public string NameText { get { return _monsterDescriptor == null ? string.Empty : _monsterDescriptor.GetName(); } }

        [Binding.Bindable]
        public string LevelText { get { return _monsterDescriptor == null ? string.Empty : ("" + _monsterDescriptor.Level); } }

        /// <summary>
        /// Fraction of health left: a monster with 300 of 1200 health gives 300f / 1200f = 0.25.
        /// Returns 0 while no descriptor or cell object is known.
        /// </summary>
        [Binding.Bindable]
        public float HealthBarValue
        {
            get
            {
                if (_monsterDescriptor == null || _cellObj == null)
                    return 0;

                return (float)_cellObj.MonsterHealth / (float)_monsterDescriptor.Health;
            }
        }

        [Binding.Bindable]
        public string HealthText { get { return HealthBarValue.ToPersentString(); } }

        [Binding.Bindable]
        public string DescriptionText { get { return _monsterDescriptor == null ? string.Empty : _monsterDescriptor.GetDescription(); } }

        /// <summary>
        /// Items come from the descriptor's MaterialsToShow list, and SetupLoot fills each item's
        /// widget.
        /// </summary>
        [Binding.Bindable]
        public Binding.Collection Loot
        {
            get
            {
                if (_monsterDescriptor == null || _monsterDescriptor.MaterialsToShow == null)
                    return Binding.Collection.Default;

                return new Binding.Collection(_monsterDescriptor.MaterialsToShow, null);
            }
        }

        #endregion

        private MonsterDescriptor _monsterDescriptor;

        protected override void Show(object data)
        {
            // Any other data type leaves the popup unopened, because base.Show is never reached.
            if (!(data is KingdomLocation))
                return;

            _location = (KingdomLocation)data;

            var kingdom = Game.State.MapManager.Context.CurrentKingdom;
            kingdom.Grid.SubscribeOnCellChanged(LifetimeDefinition.Lifetime, OnCellObjectChanged);

            UpdateState();

            base.Show(data);
        }

        /// <summary>
        /// Grid changes arrive for every cell; only a change at this popup's own location triggers
        /// a refresh.
        /// </summary>
        void OnCellObjectChanged(MapPoint cell)
        {
            if (cell == _location)
                UpdateState();
        }

        protected override void UpdateState()
        {
            base.UpdateState();

            if (_cellObj != null)
                _monsterDescriptor = Game.Data.GetMonsterDescriptor(_cellObj.MonsterKindId, _cellObj.ObjectLevel);

            RebindAll();
        }

        /// <summary>
        /// Item setup callback for the loot list: reused items (isNew false) are left as they are,
        /// and new ones get their widget initialized from the item data's string form as a material
        /// id.
        /// </summary>
        public void SetupLoot(GameObject gObj, object data, bool isNew)
        {
            if (!isNew)
                return;

            var material = data.ToString();
            var wig = gObj.GetComponent<GenericItemWidget>();
            wig.Init(material);
            wig.MakeBindReadyAndRebindAll();
        }
    }
}
