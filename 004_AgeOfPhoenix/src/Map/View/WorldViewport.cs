/*
 * Holds the four world-space corners of the visible map area and compares and hashes them corner
 * by corner. Region projects them onto the ground plane using x and z, with TopLeft as origin,
 * width from the top edge and depth from the left edge. Height, by contrast, measures the y
 * difference. IsIntersect compares those projected regions and counts shared edges as overlap.
 */
using System;
using Map.Objects;
using UnityEngine;

namespace Map.View
{
	public struct WorldViewport : IEquatable<WorldViewport>
	{
		public static readonly WorldViewport Empty = new WorldViewport();

		public Vector3 TopLeft;
		public Vector3 TopRight;
		public Vector3 BottomLeft;
		public Vector3 BottomRight;

		public RegionF Region
		{
			get { return new RegionF(TopLeft.x, TopLeft.z, Mathf.Abs(TopRight.x - TopLeft.x), Mathf.Abs(BottomLeft.z - TopLeft.z)); }
		}

		public float MaxWidth
		{
			// Width of the top edge; MinWidth measures the bottom edge, which can differ when the
			// corners form a trapezoid.
			get { return Math.Abs(TopRight.x - TopLeft.x); }
		}

		public float MinWidth
		{
			get { return Math.Abs(BottomRight.x - BottomLeft.x); }
		}

		public float Height
		{
			get { return Math.Abs(BottomLeft.y - TopLeft.y); }
		}

		public bool IsEmpty
		{
			// Compares against the default value, so only a viewport with all four corners at the
			// origin is empty.
			get { return TopLeft == Empty.TopLeft && TopRight == Empty.TopRight && BottomLeft == Empty.BottomLeft && BottomRight == Empty.BottomRight; }
		}

		public bool IsIntersect(WorldViewport other)
		{
			return this.Region.IsIntersect(other.Region, true);
		}

		public bool Equals(WorldViewport other)
		{
			return TopLeft.Equals(other.TopLeft) && TopRight.Equals(other.TopRight) && BottomLeft.Equals(other.BottomLeft) && BottomRight.Equals(other.BottomRight);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			return obj is WorldViewport && Equals((WorldViewport)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				var hashCode = TopLeft.GetHashCode();
				hashCode = (hashCode * 397) ^ TopRight.GetHashCode();
				hashCode = (hashCode * 397) ^ BottomLeft.GetHashCode();
				hashCode = (hashCode * 397) ^ BottomRight.GetHashCode();
				return hashCode;
			}
		}
	}
}
