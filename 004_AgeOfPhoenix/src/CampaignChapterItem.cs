/*
 * Shows one campaign chapter card. Init derives a done flag and a progress fraction from the
 * chapter state, writes the fraction into a per-instance copy of the progress bar material and
 * rebinds the localized texts and image. The index is zero-based, while keys and images use index
 * + 1. Clicking opens the campaign tab at that index.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using Binding;

public class CampaignChapterItem : APropertyBindableBehaviour
{
    [SerializeField]
    private Image _progressBar;
    private int _index;
    private bool _isDone;
    private float _progress;
    private ChapterState _entry;
    private Material _progressMaterial;

    [Bindable]
    private AsyncSprite MainImage
    {
        get { return IconPreloader.LoadCampaignChapterImage(_entry, _index + 1); }
    }

    [Bindable]
    private string ChapterName
    {
        // Index 0 gives the key Chapter1_Name.
        get { return I2.Loc.ScriptLocalization.Get(string.Format("Chapter{0}_Name", _index + 1)); }
    }

    [Bindable]
    private bool IsDone
    {
        get { return _isDone; }
    }

    [Bindable]
    private string DescText
    {
        get { return I2.Loc.ScriptLocalization.Get(string.Format("Chapter{0}_Desc", _index + 1)); }
    }

    [Bindable]
    private string ProgressBarText
    {
        get { return _progress.ToPersentString(); }
    }

    public void Init(ChapterState entry, int index)
    {
        _entry = entry;
        _index = index;
        _isDone = entry.Status == CampaignItemStatus.CI_Claimed;
        // Started chapters show claimed over total acts, e.g. 3 of 4 gives 0.75; every other
        // status shows a full bar.
        _progress = entry.Status == CampaignItemStatus.CI_Started ? (float)entry.ClaimedActs.Count / entry.TotalActs : 1;
        // The material is copied once so setting slider changes only this bar, not every Image
        // sharing the asset; OnDestroy releases the copy.
        if (_progressMaterial == null)
        {
            _progressMaterial = Instantiate(_progressBar.material);
            _progressBar.material = _progressMaterial;
        }
        _progressBar.material.SetFloat("slider", _progress);
        
        MakeBindReadyAndRebindAll();
    }

    private void OnDestroy()
    {
        if (_progressMaterial != null)
            Destroy(_progressMaterial);
    }

    public void OnClick()
    {
        Game.UI.GetTab(WindowId.Campaign).Open(_index);
    }
}
