/*
 * Serializable decor entry for one grid cell, holding a prefab, a rotation, offset cells and an
 * optional Parent link. Parent is NonSerialized, so it is null after deserialization, and Root and
 * RootPosition then fall back to the cell itself.
 */
using System;
using UnityEngine;

namespace Map.Objects
{
	[Serializable]
	public class DecorCell
	{
		public int X;
		public int Y;
		public string Name = "Decor";
		public string Prefab;
		public float Rotation;
		public Point[] Offset;

		[NonSerialized]
		public DecorCell Parent;

		public Point Position
		{
			get { return new Point(X, Y); }
		}

		public bool HasParent
		{
			get { return Parent != null; }
		}

		public DecorCell Root
		{
			get { return Parent ?? this; }
		}

		public Point RootPosition
		{
			get { return Parent != null ? Parent.Position : Position; }
		}

		/// <summary>
		/// Compares only this cell's own X and Y, never the parent's.
		/// </summary>
		public bool IsRoot(Point cell)
		{
			return X == cell.x && Y == cell.y;
		}

		public override string ToString()
		{
			return string.Format("{0}:{1}{2}", X, Y, Prefab);
		}

		private bool EqualsCoords(int x, int y, int otherX, int otherY)
		{
			return x == otherX && y == otherY;
		}
	}
}
