namespace AgeOfPhoenix.Client.Assets.System.Core
{
	/// <summary>
	/// Whether the city counselor is shown and offers tasks.
	/// </summary>
	public enum CounselorState
	{
		Disables,
		Enabled
	}
}
