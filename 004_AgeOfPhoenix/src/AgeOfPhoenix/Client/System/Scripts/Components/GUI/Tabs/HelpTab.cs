/*
 * Shows the help index as folders. On forward navigation it loads every HelpEntry, groups the
 * entries with SortByFolders and fills the container with one HelpFolderItem per folder. Each
 * folder widget gets its entry and children through Init. When navigating back, the existing
 * folder widgets are left unchanged.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class HelpTab : AnItemsTab
    {
        [SerializeField]
        private HelpFolderItem _folderItemPrefab;
        private List<HelpEntry> _helpEntriesList;
        private List<LocalHelpFolderItem> _foldersList;

        /// <summary>
        /// Pairs a folder entry with the entries whose Parent names it.
        /// </summary>
        private class LocalHelpFolderItem
        {
            public HelpEntry Entry;
            public List<HelpEntry> Childs;

            public LocalHelpFolderItem()
            {
                Childs = new List<HelpEntry>();
            }
        }

        protected override void ActivateCore(object data)
        {
            if (HistoryMovingForward)
            {
                _helpEntriesList = Game.Data.GetHelpList();
                _foldersList = SortByFolders(_helpEntriesList);
                
                RefillItems(_itemsContainer, _folderItemPrefab, _foldersList, (folder, entry) =>
                {
                    folder.Init(entry.Entry, entry.Childs);
                });
            }
        }

        /// <summary>
        /// Every entry that is not an article becomes a folder, kept in input order. Its children
        /// are all entries, articles or folders, whose Parent equals the folder's Item. Each folder
        /// rescans the whole list, which replaces the list built by the constructor.
        /// </summary>
        private List<LocalHelpFolderItem> SortByFolders(List<HelpEntry> iniList)
        {
            List<LocalHelpFolderItem> foldersList = new List<LocalHelpFolderItem>();
            foreach (var entry in iniList)
            {
                if (entry.IsArticle)
                {
                    continue;
                }
                var localEntry = new LocalHelpFolderItem();
                localEntry.Entry = entry;
                localEntry.Childs = iniList.FindAll(s => s.Parent.Equals(entry.Item));
                foldersList.Add(localEntry);
            }

            return foldersList;
        }
    }
}
