/*
 * Shows one slot of a joint attack: a slot held by a participant, a free slot to join, or a locked
 * slot to unlock. Init stores the data and binds it. Clicking the row toggles an expanded part,
 * which is built once on first opening: a hero line, one line per troop entry, and a button panel
 * chosen by comparing the participant with the current user. The other click handlers start server
 * calls to expel, recall, boost, join or unlock. Recall and unlock first open a buy popup when the
 * player holds no matching card.
 */
#region using

using System;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using static AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents.BuyCardContent;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

#endregion

public class JointAttack_TabItem : APropertyBindableBehaviour
{
    public enum ItemState
    {
        withParticipant,
        free,
        locked
    }

    #region Editor

    [SerializeField] private Transform _itemsContainer;
    [SerializeField] private Transform _bottomPartButtonsPrefabMy;
    [SerializeField] private Transform _bottomPartButtonsTimerPrefabMy;
    [SerializeField] private Transform _bottomPartButtonsPrefabAdmin;

    [SerializeField] private AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs.GenericBindableWidget _heroPrefab;
    [SerializeField] private AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs.GenericBindableWidget _armyPrefab;

    private ItemState _itemState;
    private bool _isOpened;
    private bool _isOwner;
    /// <summary>
    /// Set at the end of FillBottomPart so that reopening the row does not add the lines again.
    /// </summary>
    private bool _bottomPartIsInited;
    private int _itemNumber;
    /// <summary>
    /// True only for a participant with an arrival timer; both timer bindings check this before
    /// touching the timer.
    /// </summary>
    private bool _withTimer;

    private JointAttackParticipant _participant;
    private JointAttackInfo _attackInfo;

    [Bindable(ReturnType = typeof(ItemState))]
    private Enum TabItemState
    {
        get { return _itemState; }
    }

    [Bindable]
    private float TimerProgress
    {
        get
        {
            // An empty slot, or one without a timer, shows zero progress and empty timer text.
            return _withTimer ? (float)_participant.ArrivalTimer.Progress(Game.TimeSource) : 0f;
        }
    }

    [Bindable]
    private string TimerText
    {
        get
        {
            return _withTimer ? _participant.ArrivalTimer.SecondsToFinish(Game.TimeSource.Now).ToTimeString(false) : string.Empty;
        }
    }

    [Bindable]
    private string UserName
    {
        get { return _participant == null ? string.Empty : _participant.ParticipantInfo.UserName; }
    }

    [Bindable]
    private AsyncSprite UserIcon
    {
        get { return _participant == null ? null : IconPreloader.LoadAvatar(_participant.ParticipantInfo); }
    }

    [Bindable]
    private string ArmyCount
    {
        get
        {
            // Both sides are zero for an empty slot; otherwise the slot shows the current troop
            // count over the attack's troop limit.
            var count = _participant == null ? 0 : (ulong)_participant.ParticipantArmy.Count;
            var max = _participant == null ? 0 : (ulong)_attackInfo.MaxNumberOfTroops;
            return string.Format("{0}/{1}", count.ToCommaString(), max.ToCommaString());
        }
    }

    [Bindable]
    private string ItemNumber
    {
        get { return _itemNumber.ToString(); }
    }

    [Bindable]
    private bool CanJoin { get; set; }

    [Bindable]
    private bool IsOpened
    {
        get { return _isOpened; }
    }

    [Bindable]
    private bool WithTimer
    {
        get { return _withTimer; }
    }

    [Bindable]
    private Quaternion RotateOpenStatusIcon
    {
        get
        {
            Quaternion q = Quaternion.identity;
            // The open-status icon turns -90 degrees about z when the row is expanded and returns
            // to 0 when it is collapsed.
            q.eulerAngles = new Vector3(0, 0, _isOpened ? -90 : 0);
            return q;
        }
    }

    public void Init(int itemNumber, JointAttackInfo attackInfo, JointAttackParticipant participant, bool isOwner, ItemState itemstate = ItemState.withParticipant, bool canJoin = false)
    {
        _itemNumber = itemNumber;
        _attackInfo = attackInfo;
        _participant = participant;
        // Computed only here, so a timer added to the participant later is not seen until Init
        // runs again.
        _withTimer = _participant != null && _participant.ArrivalTimer != null;
        _itemState = itemstate;
        _isOwner = isOwner;
        CanJoin = canJoin;
        gameObject.SetActive(true);
        MakeBindReadyAndRebindAll();
    }

    public void OnItemClick()
    {
        _isOpened = !_isOpened;
        // The bottom part is filled only on the first opening; later toggles just rebind
        // visibility.
        if (_isOpened && !_bottomPartIsInited)
        {
            FillBottomPart();
        }
        RebindAll();
    }

    private void FillBottomPart()
    {
        // Reads _participant without a null check, so expanding requires a slot that has a
        // participant.
        if (_participant.HeroInfo != null)
        {
            // The hero level is placed into the localized level format string.
            var sHeroLevel = string.Format(ScriptLocalization.Lvl, _participant.HeroInfo.Level);
            AddHeroLine(IconPreloader.LoadHeroAvatar(_participant.HeroInfo), _participant.HeroInfo.NameInfo.Name, sHeroLevel);
        }
        foreach (var troop in _participant.ParticipantArmy.Troops)
        {
            AddArmyLine(IconPreloader.LoadIcon(troop.CombatUnitType), troop.CombatUnitType.GetLocalizedName(),"x" + troop.Amount.ToCommaString());
        }
        // When isOwner is false, the current user's own row gets the "my" panel, or its timer
        // variant if there is an arrival timer. When isOwner is true, rows of other users get the
        // admin panel. Every other case gets no panel.
        if (!_isOwner)
        {
            if (_participant.ParticipantInfo.UserId.Equals(Game.State.StartUserInfo.UserId))
            {
                if (WithTimer)
                {
                    var panel = Instantiate(_bottomPartButtonsTimerPrefabMy, _itemsContainer, false);
                    panel.gameObject.SetActive(true);
                }
                else
                {
                    var panel = Instantiate(_bottomPartButtonsPrefabMy, _itemsContainer, false);
                    panel.gameObject.SetActive(true);
                }
            }
        }
        else if (!_participant.ParticipantInfo.UserId.Equals(Game.State.StartUserInfo.UserId))
        {
            var panel = Instantiate(_bottomPartButtonsPrefabAdmin, _itemsContainer, false);
            panel.gameObject.SetActive(true);
        }
        _bottomPartIsInited = true;
    }

    

    private void AddHeroLine(AsyncSprite sprite, string nameText, string countText)
    {
        var line = Instantiate(_heroPrefab, _itemsContainer, false);
        line.SetValue("Icon", sprite);
        line.SetValue("Name", nameText);
        line.SetValue("Count", countText);
        line.gameObject.SetActive(true);
        line.MakeBindReadyAndRebindAll();
    }

    private void AddArmyLine(AsyncSprite sprite, string nameText, string countText)
    {
        var line = Instantiate(_armyPrefab, _itemsContainer, false);
        line.SetValue("Icon", sprite);
        line.SetValue("Name", nameText);
        line.SetValue("Count", countText);
        line.gameObject.SetActive(true);
        line.MakeBindReadyAndRebindAll();
    }

    public void ShowUserInfo()
    {
        if (_participant == null)
        {
            return;
        }
        _participant.ParticipantInfo.ShowInfo();
    }

    public void RejectClick()
    {
        // The participant is expelled only if the player accepts the confirmation.
        Game.UI.OpenPopup(
            PopupId.YesNoDialogPopUp,
            new AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.YesNoContent.Data
            {
                Content = ScriptLocalization.RejectJointAttackMarch_Confirm,
                AcceptEvent = () => Game.Rpc.ExpelJointAttackParticipant(_participant.ParticipantId)
            });
    }

    public void RecallClick()
    {
        // With no recall card, the buy popup opens and sends the recall after a purchase; with one
        // or more cards, the recall is sent straight away.
        var recall = Game.State.Inventory.GetEx(ItemKind.CardRecallMarch.ToString());
        if (recall.Count == 0)
        {
            Game.UI.OpenPopup(
                PopupId.BuyCardPopup,
                new Data
                {
                    itemKind = recall.Kind,
                    OnBuyAction = () => Game.Rpc.RecallMarch(_participant.ParticipantId)
                });
        }
        else
        {
            Game.Rpc.RecallMarch(_participant.ParticipantId);
        }
    }

    public void BoostClick()
    {
        // Opens the purchase shop for this participant's id.
        Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems, 0).Open(_participant.ParticipantId);
    }

    public void JoinClick()
    {
        // Opens army selection aimed at the initiator's location and this attack's id.
        Game.UI.GetTab<AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom.ChooseArmyTab>(WindowId.ChooseArmy, 0).OpenJoinToJointAttack(_attackInfo.InitiatorInfo.UserLocation, _attackInfo.JointAttackId);
    }

    public void UnlockItemClick()
    {
        // Follows the same card-or-buy flow as recall, using the slot card; both paths end in
        // UnlockSlot.
        var unlock = Game.State.Inventory.GetEx(ItemKind.CardGroupAttackSlot.ToString());
        if (unlock.Count == 0)
        {
            Game.UI.OpenPopup(
                PopupId.BuyCardPopup,
                new Data
                {
                    itemKind = unlock.Kind,
                    OnBuyAction = () => UnlockSlot()
                });
        }
        else
        {
            UnlockSlot();
        }
    }

    private void UnlockSlot()
    {
        Game.Rpc.UnlockJointAttackSlot(_attackInfo.JointAttackId);
    }

    #endregion
}
