/*
 * Builds a scrollable list of gem levels grouped under boost-type headers and feeds it to an
 * infinite scroller through IContentFiller. On activation the gem descriptors are loaded once and
 * cached, then UpdateItems rebuilds the flat _items list. The scroller then asks for the count,
 * each entry's type and a filled-in view. Setting the bound Filter chooses which level of every
 * gem is shown and rebuilds both the list and the scroll content.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
	public class Workshop_GeneralInfoStandaloneTab : GeneralInfoTab, IContentFiller
	{
	    [SerializeField]
		private WorkshopTypeSeparatorItem _workshopTypeSeparatorPrefab;
		[SerializeField]
		private GenericItemGemWidget _gemInfoPrefab;
        [SerializeField]
		private InfiniteScroll _infiniteScroll;

		/// <summary>
		/// Index into each gem descriptor's Levels; it starts at 0, so every gem shows its first
		/// level until Filter is set.
		/// </summary>
		private int _filterLevel;
		private List<GemDescriptor> _gemDescriptors;
        /// <summary>
        /// Flat list that mixes BoostType headers with GemLevelDescriptor entries; GetItemType
        /// tells them apart by runtime type.
        /// </summary>
        private readonly List<object> _items = new List<object>();

        [Bindable]
		private int Filter
		{
			get { return _filterLevel; }
		    set
		    {
		        _filterLevel = value;
                UpdateItems();
                _infiniteScroll.RebuildContent();
		    }
		}

		protected override void ActivateCore(object data)
		{
            // Descriptors are fetched only on the first activation and reused after that.
            if (_gemDescriptors == null)
			    _gemDescriptors = Game.Data.GetAllGems();
            UpdateItems();
		    base.ActivateCore(data);
		}

	    private void UpdateItems()
	    {
            _items.Clear();
            //заполнение итемов в скроллер
            foreach (BoostType type in global::System.Enum.GetValues(typeof(BoostType)))
            {
                //фильтрую по типу буста
                var typeGemList = new List<GemLevelDescriptor>();
                _gemDescriptors.ForEach(
                    desc => typeGemList.Add(desc.Levels[_filterLevel]));
                // Only a level's first boost decides its group. With two boost types where only
                // the second matches any gem, _items becomes [second type, gem, gem, …] and the
                // first type gets no header.
                typeGemList = typeGemList.FindAll(gem => gem.Boosts[0].Kind.GetBoostType() == type);

                // Skipping empty types keeps a header from appearing with nothing under it.
                if (typeGemList.Count == 0) continue;
                _items.Add(type);
                typeGemList.ForEach(item => _items.Add(item));
            }
	    }

        /// <summary>
        /// obj is a view the scroller recycles, or null; a new instance is made only when it is
        /// null. Either way the view is re-initialised with the entry at index. Type 0 is a gem
        /// widget and type 1 a separator, matching GetItemType.
        /// </summary>
        public GameObject GetListItem(int index, int itemType, GameObject obj)
        {
            if (obj == null) 
            {
                if (itemType == 0)
                    obj = Instantiate(_gemInfoPrefab.gameObject);

                if (itemType == 1)
                    obj = Instantiate(_workshopTypeSeparatorPrefab.gameObject);

            }

            if (itemType == 0)
            {
                var item = obj.GetComponent<GenericItemGemWidget>();
                item.Init((GemLevelDescriptor)_items[index]);
            }
            if (itemType == 1)
            {
                var item = obj.GetComponent<WorkshopTypeSeparatorItem>();
                item.Init((BoostType) _items[index]);
            }
            return obj;

        }

        public int GetItemCount()
        {
            return _items.Count;
        }

        
        public int GetItemType(int index)
        {
            // Anything that is not a gem level, which here means a BoostType header, is reported
            // as type 1.
            return _items[index] is GemLevelDescriptor ? 0 : 1;
        }
	}
}
