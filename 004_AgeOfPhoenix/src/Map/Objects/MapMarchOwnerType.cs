namespace Map.Objects
{
	/// <summary>
	/// Whose a march is, seen from the player; picks the march line and marker colour.
	/// </summary>
	public enum MapMarchOwnerType
	{
		Self,
		Clan,
		ClanJoinAttack,
		Enemy
	}
}
