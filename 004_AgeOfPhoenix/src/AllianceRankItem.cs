/*
 * Row showing an alliance rank's localized name and icon, both looked up from the rank's enum
 * name.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;


public class AllianceRankItem : APropertyBindableBehaviour
{
	public AllianceRankItem() { }

	[Bindable]
    public string RankName
	{
		get;
		set;
	}

	[Bindable]
    private AsyncSprite RankIcon
	{
		get;
		set;
	}

    public void Init(AllianceMemberRank rank)
	{
		// The locale key is the enum member's name plus "_Name", and the icon name is
		// "alliance_rank_" plus the same name.
		RankName = ScriptLocalization.Get(rank + "_Name");
        RankIcon = IconPreloader.LoadExternalSprite("alliance_rank_" + rank);

		MakeBindReadyAndRebindAll();
	}
}
