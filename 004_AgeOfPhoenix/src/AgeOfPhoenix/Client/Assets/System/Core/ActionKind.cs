namespace AgeOfPhoenix.Client.Assets.System.Core
{
	/// <summary>
	/// How the player pays for an action: with resources (and waiting), or with gold at once.
	/// </summary>
	public enum ActionKind
	{
		ForResources,
		ForGold
	}
}
