/*
 * Shows every joint attack fetched from the server and fetches the full list again whenever a
 * joint attack state changes during the tab's lifetime. Each reply rebuilds the container and sets
 * HaveOnslaughts for the bindings.
 */
using System;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using Void = MelteLio.StrategyX.Common.Api.Void;

public class ShrineOfWar_JointAttacksTab : AnItemsTab
{
    [SerializeField]
    private JointAttackInfoWidget _itemPrefab;

    [Bindable]
    private bool HaveOnslaughts { get; set;}

    protected override void ActivateCore(object data)
    {
        RequestJointAttacks();
        Game.State.JointAttackManager.ListernJointAttackStateChange(Lifetime, m => { RequestJointAttacks(); });
    }

    void RequestJointAttacks()
    {
        Game.Rpc.GetAllJointAttacks(Void.Instance).Then(FillJointAttacks);
    }

    void FillJointAttacks(JointAttacksList list)
    {
        HaveOnslaughts = list.Infos.Count > 0;
        // Clearing first keeps repeated replies from stacking duplicate widgets.
        ClearContainer(_itemsContainer);
        FillItems(_itemsContainer, _itemPrefab, list.Infos, (item, info) =>
        {
            item.Init(info, true);
            item.gameObject.SetActive(true);
        });
        RebindAll();
    }
}
