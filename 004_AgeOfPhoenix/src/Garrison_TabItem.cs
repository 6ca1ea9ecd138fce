/*
 * One row in the garrison lists, showing a reinforcement owner's avatar, name and influence plus
 * the troop count. Initialize stores the entry and rebinds. Every getter dereferences _item, so
 * none can be evaluated before Initialize.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class Garrison_TabItem : APropertyBindableBehaviour
{
    private ReinforcementEntry _item;

    [Bindable]
    private UnityEngine.AsyncSprite UserIcon { get { return AgeOfPhoenix.Client.System.Scripts.IconPreloader.LoadAvatar(_item.OwnerInfo, false); } }

    [Bindable]
    private string UserName { get { return _item.OwnerInfo.UserName; } }

    [Bindable]
    private string UserTroops { get { return _item.Army.Count.ToCommaString(); } }

    [Bindable]
    private string UserInfluence { get { return _item.OwnerInfo.Influence.ToCommaString(); } }

    /// <summary>
    /// Setting _item before MakeBindReadyAndRebindAll makes the bound values come from this entry.
    /// </summary>
    public void Initialize(ReinforcementEntry item)
    {
        _item = item;

        MakeBindReadyAndRebindAll();
    }

    public void ShowDetails()
    {
        // Takes tab 0 of the ReinforcementDetail window and passes this entry's ReinforcementId to
        // Open, which the detail tab then looks up on activation.
        UI.GetTab<Garrison_ReinforcementDetailTab>(WindowId.ReinforcementDetail, 0).Open(_item.ReinforcementId);
    }

}
