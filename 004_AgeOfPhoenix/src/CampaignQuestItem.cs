/*
 * Shows one campaign quest row whose bindable texts, icon and button flags come from the quest
 * state passed to Init. OpenDetailView toggles an expandable detail section, animating its height,
 * two text fades and an arrow with DOTween while the layout group is refreshed each frame.
 * Claiming sends an RPC without reading its response. The quest state is also exposed to the
 * tutorial system.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using DG.Tweening;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Utils;
using Binding;

public class CampaignQuestItem : APropertyBindableBehaviour, ITutorialValueObject
{
    [SerializeField]
    private Transform _detailedInfo;

    [SerializeField]
    private ScalableVerticalLayoutGroup _layoutGroup;
    
    [SerializeField]
    private Text _detailedQuestText;
    
    [SerializeField]
    private Text _rewartText;
    
    [SerializeField]
    private Transform _arrow;

    private CampaignQuestState _entry;
    private bool _isDetailedViewOpen;
    private Tweener _detailInfoTween;
    private Tweener _detailTextTween;
    private Tweener _rewardTextTween;
    private Tweener _arrowTween;
    
    [Bindable]
    private AsyncSprite Icon
    {
        get { return _entry.GetIcon(); }
    }

    [Bindable]
    private bool ShowClaimButton
    {
        get { return IsDone && !IsClaimed; }
    }

    [Bindable]
    private bool ShowActionButton
    {
        // The action button shows only for a quest that is neither completed nor claimed and needs
        // an internal action.
        get { return !IsDone && !IsClaimed && _entry.NeedInternalAction(); }
    }

    [Bindable]
    private string ActionButtonText
    {
        get { return _entry.GetActionButtonText(); }
    }

    [Bindable]
    private string TaskText
    {
        get { return _entry.GetTask(); }
    }

    [Bindable]
    private string DetailedText
    {
        get { return _entry.GetDetailedTask(); }
    }

    [Bindable]
    private string RewardText
    {
        get { return _entry.GetRewardText(); }
    }

    [Bindable]
    private bool IsDetailedViewOpen
    {
        get { return _isDetailedViewOpen; }
    }

    private bool IsDone
    {
        get { return _entry.Status == CampaignItemStatus.CI_Completed; }
    }

    private bool IsClaimed
    {
        get { return _entry.Status == CampaignItemStatus.CI_Claimed; }
    }

    public void Init(CampaignQuestState entry)
    {
        _entry = entry;
        MakeBindReadyAndRebindAll();
        // Applies the current open flag instantly with no tween; a new view starts collapsed, with
        // Y scale 0 and both texts transparent.
        _detailedInfo.localScale = _isDetailedViewOpen ? Vector3.one : new Vector3(1, 0, 1);
        _detailedQuestText.color = _detailedQuestText.color.WithAlpha(_isDetailedViewOpen ? 1 : 0);
        _rewartText.color = _rewartText.color.WithAlpha(_isDetailedViewOpen ? 1 : 0);
    }

    public void OpenDetailView()
    {
        _isDetailedViewOpen = !_isDetailedViewOpen;
        RaisePropertyChanged("IsDetailedViewOpen");

        // Each running tween is killed before its replacement starts, so repeated toggles restart
        // from the current value.
        _detailInfoTween.Kill();
        // OnUpdate reruns the layout on every frame of the scale tween so rows below follow the
        // changing height.
        _detailInfoTween = _detailedInfo.DOScaleY(_isDetailedViewOpen ? 1 : 0, 0.2f).SetEase(Ease.OutQuart).OnUpdate(_layoutGroup.UpdateGroup);

        _detailTextTween.Kill();
        // On opening, the texts fade in after the expansion has started, with 0.05 s and 0.1 s
        // delays; on closing they fade out at once.
        _detailTextTween = _detailedQuestText.DOFade(_isDetailedViewOpen ? 1 : 0, 0.13f).SetDelay(_isDetailedViewOpen ? 0.05f : 0);

        _rewardTextTween.Kill();
        _rewardTextTween = _rewartText.DOFade(_isDetailedViewOpen ? 1 : 0, 0.13f).SetDelay(_isDetailedViewOpen ? 0.1f : 0);

        _arrowTween.Kill();
        // Turns the arrow to -90 degrees on Z when open and back to 0 when closed.
        _arrowTween = _arrow.DORotate(_isDetailedViewOpen ? Vector3.back * 90 : Vector3.zero, 0.13f).SetEase(Ease.InOutSine);
    }

    public void ClaimButtonClick()
    {
        // The response is not read here.
        Game.Rpc.ClaimCampaignQuest(_entry.QuestId);
    }

    public void ActionButtonClick()
    {
        _entry.InternalAction().Invoke();
    }
    
    /// <summary>
    /// The tutorial system receives the quest state itself.
    /// </summary>
    public object GetTutorialValue()
    {
        return _entry;
    }
}
