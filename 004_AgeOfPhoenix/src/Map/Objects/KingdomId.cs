namespace Map.Objects
{
	public struct KingdomId
	{
		public int Id;

		/// <summary>
		/// No kingdom: the user's kingdom before it is known and after the map is disposed.
		/// </summary>
		public static readonly KingdomId A00 = new KingdomId(0);

		/// <summary>
		/// The map editor's kingdom; the server numbers its kingdoms from 1 up, far below this id.
		/// </summary>
		public static readonly KingdomId BarbarianKingdomId = new KingdomId(int.MaxValue);

		private KingdomId(int id)
		{
			this.Id = id;
		}
		
		public override string ToString()
		{
			return Id.ToString();
		}

		public static implicit operator int(KingdomId id)
		{
			return id.Id;
		}

		/// <summary>
		/// Implicit conversions let a KingdomId and an int be used in place of each other, for
		/// example in the comparison in MapMarchDataProvider.
		/// </summary>
		public static implicit operator KingdomId(int id)
		{
			return new KingdomId(id);
		}
	}
}
