/*
 * Popup for a claimed campaign act: it lists the act's loot as reward widgets, plays an armature
 * animation with a text slot, and fades a bottom panel in and out. Open stores the act, rebuilds
 * the rewards, builds a fresh armature and queues Empty, Show and Idle on Game.Timeline at 0, 0.5
 * and 2 seconds. Close removes any still-queued steps, plays Hide, fades the panel out and closes
 * the window 0.3 seconds later.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Extensions;
using DG.Tweening;
using DragonBones;
using UnityEngine;
using UnityEngine.UI;
using MelteLio.StrategyX.Common.Api;

public class CampaignActClaimWindow : TopWindow
{
    public CampaignActState ClaimedAct
    {
        get { return _act; }
    }

    [SerializeField]
    private RectTransform _animPivot = null;
    [SerializeField]
    private UnityDragonBonesData _data = null;

    [SerializeField]
    private GenericItemWidget _rewardPrefab = null;
    [SerializeField]
    private UnityEngine.Transform _rewardsPanel = null;

    [SerializeField]
    private CanvasGroup _bottomPanel = null;

    [SerializeField]
    private Text _textPrefab = null;

    private List<InventoryItem> _rewardList;
    private UnityArmatureComponent _armatureComponent;

    private CampaignActState _act;

    public void Open(CampaignActState act)
    {
        // The base window opens before the act and rewards are filled in.
        Open();
        _act = act;

        _rewardList = act.LootBag.Items;
        FillReward();
        InitDragonAnim();
        DoShowAnim();
    }

    public void Close()
    {
        DoHideAnim();
        Game.Timeline.AddAction(() =>
        {
            // The 0.3 second delay matches the panel fade in DoHideAnim, so the window closes once
            // the fade ends.
            CloseSelf();
        }, 0.3f);
    }

    private void InitDragonAnim()
    {
        // A reopened window destroys its previous armature so animations do not stack.
        if (_armatureComponent != null)
        {
            Destroy(_armatureComponent.gameObject);
        }
        UnityFactory.factory.LoadData(_data);
        _armatureComponent = UnityFactory.factory.BuildArmatureComponent("Armature");

        _armatureComponent.transform.parent = _animPivot;
        _armatureComponent.transform.localPosition = new Vector3(0, 0, 0);
        _armatureComponent.transform.localScale = Vector3.one * 100;
        _armatureComponent.sortingLayerName = "UI_Popup";
        _animPivot.gameObject.SetLayer("UI", true);

        // The slot's mesh is hidden and replaced by a Text instance; its 0.01 scale cancels the
        // armature's 100 scale (100 × 0.01 = 1).
        var textSlot = _armatureComponent.transform.FindChild("Slots").FindChild("text");
        textSlot.GetComponent<MeshRenderer>().enabled = false;
        var text = Instantiate(_textPrefab, textSlot);
        text.transform.localPosition = Vector3.zero;
        text.transform.localScale = Vector3.one * 0.01f;
        text.enabled = true;
    }

    private void FillReward()
    {
        // Old widgets are destroyed before new ones are added, so reopening does not duplicate
        // rewards.
        foreach (UnityEngine.Transform child in _rewardsPanel)
        {
            Destroy(child.gameObject);
        }

        foreach (var item in _rewardList)
        {
            var reward = Instantiate(_rewardPrefab, _rewardsPanel, false);
            reward.Init(item, false);
            reward.gameObject.SetActive(true);
        }
    }

    private void DoShowAnim()
    {
        Game.Timeline.AddAction(AnimateEmpty, 0);
        Game.Timeline.AddAction(AnimateShow, 0.5f);
        Game.Timeline.AddAction(AnimateIdle, 2);
    }

    private void DoHideAnim()
    {
        // Removes pending steps so Show or Idle cannot start after Hide; e.g. closing at 1 second
        // drops Idle, which was due at 2.
        ClearAnimQueue();

        _armatureComponent.animation.Play("Hide", 1);

        _bottomPanel.DOFade(0, 0.3f);
        _bottomPanel.transform.DOScale(0.9f, 0.15f).SetEase(Ease.InBack);
    }

    private void ClearAnimQueue()
    {
        Game.Timeline.RemoveAllActionOccurrences(AnimateEmpty);
        Game.Timeline.RemoveAllActionOccurrences(AnimateShow);
        Game.Timeline.RemoveAllActionOccurrences(AnimateIdle);
    }

    private void AnimateEmpty()
    {
        _armatureComponent.animation.Play("Empty", 1);

        // Puts the panel at scale 0.8 and alpha 0, the starting pose AnimateShow grows and fades
        // from.
        _bottomPanel.transform.localScale = Vector3.one * 0.8f;
        _bottomPanel.alpha = 0;
    }

    private void AnimateShow()
    {
        _armatureComponent.animation.Play("Show", 1);

        // Grows to full size in 0.15 seconds with an OutBack ease while fading in over 0.2
        // seconds.
        _bottomPanel.transform.DOScale(1.0f, 0.15f).SetEase(Ease.OutBack);
        _bottomPanel.DOFade(1, 0.2f);
    }

    private void AnimateIdle()
    {
        _armatureComponent.animation.Play("Idle", -1);
    }
}
