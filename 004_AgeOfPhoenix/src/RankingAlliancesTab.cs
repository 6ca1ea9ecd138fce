/*
 * A tab type whose activation step does nothing at all.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;

public class RankingAlliancesTab : ATab
{
	protected override void ActivateCore(object data)
	{

	}
}
