/*
 * Loads the archived news from the social manager when the tab activates, marks every entry as
 * read and rebuilds the item list from it. The list is then rebound.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;


namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class NewsArchiveTab : AnItemsTab
    {
        [SerializeField]
        private NewsItem _itemPrefab;

        private List<NewsEntry> _allNews = new List<NewsEntry>();

        protected override void ActivateCore(object data)
        {
            Game.State.SocialManager.GetArchivedNews().Then(res =>
            {
                _allNews = res;
                _allNews.ForEach(n => n.IsRead = true);
                // _allNews was just set to res, so the Contains check is true for each entry and
                // every item is initialised with true.
                RefillItems(_itemsContainer, _itemPrefab, _allNews, (item, entry) =>
                    item.Init(entry, _allNews.Contains(entry)));
                MakeBindReadyAndRebindAll();
            });
        }

        public bool Equals(List<NewsEntry> list1, List<NewsEntry> list2)
        {
            if (list1.Count != list2.Count)
            {
                return false;
            }

            // Compares by position: lists of equal length match when each Title equals the Title
            // at the same index. Two empty lists are equal, and read state is not compared.
            return !list1.Where((t, i) => t.Title != list2[i].Title).Any();
        }
    }
}
