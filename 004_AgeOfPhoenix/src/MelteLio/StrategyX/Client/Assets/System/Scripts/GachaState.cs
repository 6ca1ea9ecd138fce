namespace MelteLio.StrategyX.Client.Assets.System.Scripts
{
	/// <summary>
	/// What the player can do with the gacha chest now: take the free spin, buy a spin for gold,
	/// open the bought chest or claim what it gave.
	/// </summary>
	public enum GachaState
	{
		CanBuyForFree,
		CanBuyForGold,
		CanOpen,
		CanClaim
	}
}
