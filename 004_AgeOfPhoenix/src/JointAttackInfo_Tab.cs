/*
 * Shows the full view of one joint attack: a header widget, one row per slot, and owner panels
 * chosen by attack state. Open records the attack's last change time. ActivateCore reuses the
 * passed info while that time is unchanged and requests fresh info otherwise. It also refetches
 * whenever the manager reports a change to this attack during the tab's lifetime. FillContent
 * checks the result, stores it in the window's history data, updates the header and rebuilds the
 * rows. Invalid info sends the UI back.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;

public class JointAttackInfo_Tab : AnItemsTab
{
    [SerializeField]
    private JointAttack_TabItem _itemPrefab;
    [SerializeField]
    private JointAttackInfoWidget _attackInfoWidget;
    
    private long LastTimeUpdated;
    private JointAttackInfo _attackInfo;

    [Bindable]
    private string MinArmyForStart
    {
        get { return Game.State.BoostsBag.GetMinimalAmountOfTroopsToStartJointAttackImmediately().ToCommaString(); }
    }

    [Bindable]
    private bool IsOwner
    {
        // True when the current user is the one who started the attack.
        get { return Game.State.StartUserInfo.UserId.Equals(_attackInfo.InitiatorInfo.UserId); }
    }

    [Bindable]
    private bool ShowBoostPanel
    {
        // The boost panel shows while the attack moves; the manage panel shows while it prepares.
        get { return IsOwner && _attackInfo.AttackState == JointAttackState.MovingToTarget; }
    }

    [Bindable]
    private bool ShowManagePanel
    {
        get { return IsOwner && _attackInfo.AttackState == JointAttackState.PreparingForAttack; }
    }
	
    public void Open(JointAttackInfo attackInfo)
    {
        // ActivateCore compares this stored time against the manager's current value to decide
        // whether the passed info is stale.
        LastTimeUpdated = Game.State.JointAttackManager.GetLastTimeChanged(attackInfo.JointAttackId);
        OpenWindow(attackInfo);
    }

    protected override void ActivateCore(object data)
    {
        if (data != null && data is JointAttackInfo)
        {
            _attackInfo = (JointAttackInfo) data;

            Game.State.JointAttackManager.ListernJointAttackStateChange(Lifetime, id =>
             {
                 if (_attackInfo.JointAttackId.Equals(id))
                 {
                     Game.State.JointAttackManager.RequestJointAttakInfo(id)
                         .Then(info => FillContent(info),null,null);
                 }
             });

            if (LastTimeUpdated == Game.State.JointAttackManager.GetLastTimeChanged(_attackInfo.JointAttackId))
            {
                FillContent(_attackInfo);
            }
            else
            {
                Game.State.JointAttackManager.RequestJointAttakInfo(_attackInfo.JointAttackId)
                    .Then(info => FillContent(info), null, null);
            }
        }
        
        base.ActivateCore(data);
    }


    private void FillContent(object info)
    {
        // Info that is not a JointAttackInfo or has no attack id closes this view through Back.
        if (info != null && info is JointAttackInfo && (info as JointAttackInfo).JointAttackId != null)
        {
            ParentWindow.HistoryData.Data = info;

            _attackInfo = (JointAttackInfo)info;
            _attackInfoWidget.Init(_attackInfo);
            Fill();
            MakeBindReadyAndRebindAll();
        }
        else
        {
            Game.UI.Manager.Back();
        }
    }

		private void Fill()
		{
			ClearContainer(_itemsContainer);
			// One counter numbers every row, so numbering continues from the participants through
			// the free and locked slots.
			var counter = 1;

			FillItems(_itemsContainer, _itemPrefab, _attackInfo.Participants,
					(item, participant) => item.Init(
							counter++,
							_attackInfo,
							participant,
							IsOwner,
							JointAttack_TabItem.ItemState.withParticipant));

			var canJoin =   //"Join" button is shown ONLY on 1st "free" slot
				!_attackInfo.Participants.Any(
					p => p.ParticipantInfo.UserId.Equals(Game.State.StartUserInfo.UserId)) //i haven't been to the attack
				&& _attackInfo.AttackState == JointAttackState.PreparingForAttack;

			// With 3 participants and a maximum of 5, rows 1 to 3 are participants. Row 4 is free
			// and gets the join option if allowed; row 5 is free without it. Row 6 is then locked.
			while (counter <= _attackInfo.MaxNumberOfParticipants)
			{
				var item = SpawnWidget<JointAttack_TabItem>(
					_itemsContainer,
					_itemPrefab);
				item.Init(counter++,
						_attackInfo,
						null,
						IsOwner,
						JointAttack_TabItem.ItemState.free,
						canJoin);
				canJoin = false;
			}

			// The break means at most one locked row is added, and only while the count has not
			// passed 50.
			while (counter <= 50)
			{
				var item = SpawnWidget<JointAttack_TabItem>(
					_itemsContainer,
					_itemPrefab);
				item.Init(counter++, _attackInfo, null, IsOwner, JointAttack_TabItem.ItemState.locked);
					break;
			}
		}

    #region [ INTERFACE ]

    #region FROM UNITY INSPECTOR

    public void OpenAttackerInfo()
    {
        _attackInfo.InitiatorInfo.ShowInfo();        
    }
    public void OpenDefencerInfo()
    {
        _attackInfo.TargetInfo.UserInfo.ShowInfo();
    }

    /// <summary>
    /// A failed acknowledgement shows its error message id; success is not handled here.
    /// </summary>
    public void StartClick()
    {
        Game.Rpc.StartJointAttackImmediately(Void.Instance).Then(ack =>
        {
            if (!ack.Result)
            {
                Game.UI.Manager.ShowError(ack.ErrorMessageId);
            }
        });
    }

    public void CancelClick()
    {
        Game.Rpc.CancelJointAttack(Void.Instance).Then(ack =>
        {
            if (!ack.Result)
            {
                Game.UI.Manager.ShowError(ack.ErrorMessageId);
            }
        });
    }

    public void BoostClick()
    {
        // Opens the purchase tab for this attack's id.
        Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(_attackInfo.JointAttackId);
    }
    #endregion



    #endregion
}
