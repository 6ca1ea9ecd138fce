/*
 * Builds the view for a decor object that may cover several map cells. SetContent expands the
 * decor's offsets around its position into an array of covered points and makes sure the anchor
 * position is included. It then loads the decor's prefab under the decor transform. After base
 * positioning, OnSetPosition applies the decor's stored y rotation only when the prefab's
 * MapDecorComponent asks to rotate and has no offsets.
 */
using System;
using Map.Converters;
using Map.Objects;
using Map.Utils;
using Map.View.Components;
using Map.View.Cells;
using UnityEngine;
using Utils;

namespace Map.View
{
	public class MapViewDecorCell : MapViewCellBase
	{
		private float _rotation;
		private Point[] _positions;
		private DecorCell _cell;

		public MapViewDecorCell SetContent(MapViewContext context, DecorCell decor)
		{
			ViewContext = context;
			Position = decor.Position;
			_rotation = decor.Rotation;
			_cell = decor;
			var offset = decor.Offset;
			if (offset != null && offset.Length > 0)
			{
				_positions = new Point[offset.Length];
				var i = 0;
				var found = false;
				var positions = ListPool<Point>.Pop();
				foreach (var position in MapConverter.GetPositions(Position, offset, positions, true))
				{
					if (position.Equals(Position.x, Position.y))
						found = true;
					_positions[i] = position;
					i++;
				}
				ListPool.Push(positions);
				
				// If the offsets did not produce the anchor, it is appended, so Positions includes
				// Position in every case. Offsets that yield two neighbours produce three points.
				if (!found)
				{
					Array.Resize(ref _positions, _positions.Length + 1);
					_positions[_positions.Length - 1] = Position;
				}
			}
			else
			{
				_positions = new []{ decor.Position };
			}

			LoadView(decor.Prefab);
			return this;
		}

		public DecorCell Cell
		{
			get { return _cell; }
		}

		public Point[] Positions
		{
			get { return _positions; }
		}

		protected override Transform ParentTransform
		{
			get
			{
				return ViewContext.TransformProvider.DecorTransform;
			}
		}

		protected override void OnSetPosition(Vector3 localPosition, Quaternion localRotation, Vector3 localScale)
		{
			base.OnSetPosition(localPosition, localRotation, localScale);
			var decorComponent = View.GetComponent<MapDecorComponent>();
			if (decorComponent.Rotate && !decorComponent.HasOffsets)
			{
				// Only y is replaced, so any tilt on x and z from the incoming rotation is kept.
				var localEulerAngles = localRotation.eulerAngles;
				localEulerAngles.y = _rotation;
				View.localRotation = Quaternion.Euler(localEulerAngles);
			}
		}
	}
}
