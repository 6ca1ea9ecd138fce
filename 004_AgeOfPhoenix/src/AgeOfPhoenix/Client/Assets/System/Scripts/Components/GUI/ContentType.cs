namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	/// <summary>
	/// What a GeneralInfoTab and its UpgradePanel show: a building to build, a building to upgrade, or a research.
	/// </summary>
	public enum ContentType
	{
		Build,
		Upgrade,
		Research,
	}
}
