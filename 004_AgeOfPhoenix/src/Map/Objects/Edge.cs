namespace Map.Objects
{
	/// <summary>
	/// One side of a Region, from one corner cell to the other.
	/// </summary>
	public struct Edge
	{
		public Point From;
		public Point To;
	}
}
