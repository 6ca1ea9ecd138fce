/*
 * Shows every kingdom in an infinite scroll list. When the tab opens while moving forward, it
 * fetches the list asynchronously and then asks the scroll to rebuild. The scroll reads the rows
 * back through the IContentFiller methods.
 */
#region using

using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;

#endregion

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class KingdomsListTab : ATab, IContentFiller
    {

        #region Editor
        [SerializeField] private InfiniteScroll _infiniteScroll;
        [SerializeField] GenericKingdomInfoWidget _itemPrefab;
        private List<KingdomInfoCropped> _kingdomsList = new List<KingdomInfoCropped>();
        #endregion

        protected override void ActivateCore(object data)
        {
            // Returning to this tab through history keeps the list that is already loaded.
            if (!HistoryMovingForward)
            {
                return;
            }
            Game.State.KingdomsMapManager.GetKingdomsList().Then((result)=>
                {
                    _kingdomsList = result.List;
                    _infiniteScroll.RebuildContent();
                });
        }

        public int GetItemCount()
        {
            return _kingdomsList.Count;
        }

        public int GetItemType(int index)
        {
            // Every row uses the same prefab, so there is only one item type.
            return 0;
        }

        public GameObject GetListItem(int index, int itemType, GameObject obj)
        {
            // A recycled row passed in is reused; a new instance is made only when none is given.
            obj = obj ?? GameObject.Instantiate(_itemPrefab.gameObject);
            GenericKingdomInfoWidget panel = obj.GetComponent<GenericKingdomInfoWidget>();
            panel.Init(_kingdomsList[index]);
            panel.gameObject.SetActive(true);
            return obj;
        }
    }
}
