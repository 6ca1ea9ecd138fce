namespace AgeOfPhoenix.Client.Assets.System.Core
{
	/// <summary>
	/// The kinds of task the city counselor can suggest; the counselor manager checks each one in
	/// this order.
	/// </summary>
	public enum CounselorTaskKind
	{
		Alliance,
		Build,
		Research,
		March,
		Monster,
		HeroSkills,
		Train,
		Beast,
		FuseMaterials,
		Craft,
		FuseGems,
		GemsInsert,
		Ladder
	}
}
