namespace Map.Objects
{
	/// <summary>
	/// Where a march goes relative to the player's city: away from it, towards it, or neither.
	/// </summary>
	public enum MarchMoveType
	{
		Move,
		MoveFromSelf,
		MoveToSelf
	}
}
