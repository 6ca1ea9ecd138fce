namespace Map.Objects
{
	/// <summary>
	/// Whose a map cell is, seen from the player: theirs, their alliance's, another player's, or
	/// nobody's. Picks the tooltip colours.
	/// </summary>
	public enum CellOwnerType
	{
		None,
		Self,
		Alliance,
		Enemy
	}
}
