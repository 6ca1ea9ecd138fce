/*
 * Lists campaign chapters: on each activation it clears the container, resets its position and
 * creates one CampaignChapterItem per chapter, claimed chapters first and the current chapter
 * last.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using System.Collections.Generic;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using UnityEngine;

public class CampaignChapterTab : AnItemsTab
{ 
    [SerializeField]
    private CampaignChapterItem _chapterPrefab;

    private List<CampaignChapterItem> _chapterItemList;

    protected override void ActivateCore(object data)
    {
        SetTitleKey("Campaign/С_Campaign_Name");
        ClearContainer(_itemsContainer);
        _itemsContainer.localPosition = Vector3.zero;
        _chapterItemList = new List<CampaignChapterItem>();
        SpawnChapteritems();
    }

    private void SpawnChapteritems()
    {
        var chapters = new List<ChapterState>();
        chapters.AddRange(State.CampaignManager.State.ClaimedChapters);
        chapters.Add(State.CampaignManager.State.CurrentChapter);

        for (var i = 0; i < chapters.Count; i++)
        {
            // Null chapters are skipped, but the loop index still counts them.
            if (chapters[i] == null) continue;

            var chapterItem = Instantiate(_chapterPrefab, _itemsContainer);
            chapterItem.gameObject.SetActive(true);
            // The chapter's position in the combined list is passed as its index.
            chapterItem.Init(chapters[i], i);
            _chapterItemList.Add(chapterItem);
        }
    }
}
