namespace AgeOfPhoenix.Client.Assets.System.Core
{
	/// <summary>
	/// The HUD and menu buttons that the campaign can lock and unlock; acts name them in
	/// UnlockButtons and their building places share the numbering.
	/// </summary>
	public enum ButtonKind
	{
		Empty,
		BottomKingdom,
		BottomOpenChat,
		HudHero,
		KingdomWatchTower,
		MenuAcademy,
		MenuMarches,
		MenuProfile
	}
}
