/*
 * Map cell holding its coordinates and the server object data, with helpers that tolerate missing
 * data; ObjectType treats null Data as type 0.
 */
using MelteLio.StrategyX.Common.Api;
using Map.Utils;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;

namespace Map.Objects
{
	public class MapCell
	{
		public int X;
		public int Y;
		public KingdomCellObjectRpc Data;

		public Point Point
		{
			get { return new Point(X, Y);}
		}

		public KingdomCellObjectType ObjectType
		{
			get { return (KingdomCellObjectType)(Data != null ? Data.ObjectType : 0); }
		}

		public bool IsAllianceHall
		{
			get { return ObjectType == KingdomCellObjectType.AllianceHall; }
		}

		public bool IsLocation(KingdomLocation location)
		{
			return X == location.X && Y == location.Y;
		}

		public string GetName()
		{
			if (Data != null)
			{
				return Data.GetName();
			}
			// Calls the GetName extension with a null receiver, so that extension's own null case
			// supplies the name for empty cells.
			return ((KingdomCellObjectRpc)null).GetName();
		}
	}
}
