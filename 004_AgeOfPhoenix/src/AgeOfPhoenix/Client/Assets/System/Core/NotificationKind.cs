namespace AgeOfPhoenix.Client.Assets.System.Core
{
	/// <summary>
	/// How an in-game notification is shown: a line of text, a row of reward items, or the whole
	/// screen.
	/// </summary>
	public enum NotificationKind
	{
		TextNotification,
		RewardNotification,
		FullscreenNotification
	}
}
