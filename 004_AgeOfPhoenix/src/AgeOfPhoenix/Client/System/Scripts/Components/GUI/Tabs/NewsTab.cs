/*
 * Refreshes news through the social manager when the tab activates and sorts all entries newest
 * first by NewsId. It rebuilds the item list only when that sorted list differs from the one shown
 * last. _allNews keeps the previously shown list, so each new item can be told whether its entry
 * was already on screen.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;


namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class NewsTab : AnItemsTab
    {
        [SerializeField]
        private NewsItem _itemPrefab;

        private List<NewsEntry> _allNews = new List<NewsEntry>();

        protected override void ActivateCore(object data)
        {
            Game.State.SocialManager.UpdateNews()
                .Then(result =>
                {
                    var allNews = Game.State.SocialManager.GetAllNews().OrderByDescending(entry => entry.NewsId).ToList();
                    if (!Equals(allNews, _allNews))
                    {
                        // Contains runs against the old _allNews, which is why the field is
                        // replaced only after the refill. On first activation _allNews is empty,
                        // so every item gets false.
                        RefillItems(_itemsContainer, _itemPrefab, allNews, (item, entry) => item.Init(entry, _allNews.Contains(entry)));
                        _allNews = allNews;
                    }
                });
        }

        public bool Equals(List<NewsEntry> list1, List<NewsEntry> list2)
        {
            if (list1.Count != list2.Count)
            {
                return false;
            }

            // The lists differ when their lengths differ or any pair at the same index has a
            // different Title or IsRead. A change in read state alone therefore causes a refill.
            return !list1.Where((t, i) => t.Title != list2[i].Title || t.IsRead != list2[i].IsRead).Any();
        }

        public void OpenArchive()
        {
            // Opens tab 0 of the archive news window.
            Game.UI.GetTab(WindowId.ArchiveNews, 0).Open();
        }
    }
}
