/*
 * Lists the materials a monster camp can drop and shows an item hint when one is clicked. Init
 * stores the location and rebinds. The Loot getter re-reads the cell from the current kingdom grid
 * on each call and builds a collection from the monster descriptor's MaterialsToShow for the
 * cell's kind and level. If any step finds nothing, it falls back to Collection.Default. SetupLoot
 * is the per-item callback that sets up each item widget with its item id string.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Collection = Binding.Collection;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using System.Collections.Generic;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
    public class MonsterCampLootInfo : APropertyBindableBehaviour, IMapObjectContent
    {
        [UnityEngine.SerializeField]
        private GenericItemHint _hintPrefab;

        private KingdomLocation _location;

        /// <summary>
        /// Maps each widget to the item id it currently shows. The click handler reads it at click
        /// time, so a reused widget opens the hint for its current item rather than its first one.
        /// </summary>
        private readonly Dictionary<GenericItemWidget, string> _itemByWidget = new Dictionary<GenericItemWidget, string>();

        public MonsterCampLootInfo()
        {
        }

        [Bindable]
        public Collection Loot
        {
            get
            {
                if (ReferenceEquals(_location, null))
                {
                    return Collection.Default;
                }
                var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
                if (ReferenceEquals(cell, null))
                {
                    return Collection.Default;
                }
                var objectRpc = cell.Data;
                if (ReferenceEquals(objectRpc, null))
                {
                    return Collection.Default;
                }
                // Descriptor lookup uses the monster kind and the cell's level, so camps of the
                // same kind at different levels can list different loot.
                var monsterDescriptor = Game.Data.GetMonsterDescriptor(objectRpc.MonsterKindId, objectRpc.ObjectLevel);
                return ReferenceEquals(monsterDescriptor, null) ? Collection.Default : new Collection(monsterDescriptor.MaterialsToShow);
            }
        }

        public void Init(KingdomLocation location, Lifetime lifetime)
        {
            _location = location;
            MakeBindReadyAndRebindAll();
        }

        public void SetupLoot(GameObject gObj, object data, bool isNew)
        {
            var item = data.ToString();
            var widget = gObj.GetComponent<GenericItemWidget>();
            // Overwritten every time a widget is set up again for another item.
            _itemByWidget[widget] = item;
            widget.Init(item);
            // Only freshly created widgets get a Click handler; reused ones would otherwise stack further
            // Click handlers.
            if (isNew)
            {
                widget.Click += () =>
                {
                    // Each click instantiates a new hint from the prefab, positioned relative to
                    // the clicked widget.
                    var itemInfoPopUp = Instantiate(_hintPrefab);
                    itemInfoPopUp.Show(new ItemId(_itemByWidget[widget]), widget.transform, 1f);
                };
            }
            widget.MakeBindReadyAndRebindAll();
        }
    }
}
