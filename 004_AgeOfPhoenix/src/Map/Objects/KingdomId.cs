namespace Map.Objects
{
	public struct KingdomId
	{
		public int Id;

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
