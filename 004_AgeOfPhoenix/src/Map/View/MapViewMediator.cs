/*
 * Binds a MapViewPrefab target to a fresh MapViewContext and drives the camera for it. Mediate
 * needs Target to be set. It sizes the grid, builds and initializes the context and a zoom
 * wrapper, and ties camera input to the absence of an active GUI controller. StartLook then places
 * the camera at the user's cell in the player's own kingdom, at the map centre elsewhere, or at a
 * given cell. It requests the visible area and finally calls PostInitialize. UnMediate disposes
 * the context, and the target stays for the next Mediate.
 */
using System;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Utils;

namespace Map.View
{
	public class MapViewMediator : IDisposable
	{
		#region Fields

		private readonly MapContext _context;
		private readonly MapViewManager _viewManager;
		private MapViewContext _viewContext;
		#endregion

		#region Constructors

		public MapViewMediator(MapContext context, MapViewManager viewManager)
		{
			_context = context;
			_viewManager = viewManager;
		}

		#endregion

		#region Properties

		public MapViewContext Context
		{
			get { return _viewContext; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Does nothing when no target is set. The cell is converted to a world position and the
		/// prefab moves there.
		/// </summary>
		public void MoveTo(MapPoint cell)
		{
			if (Target != null)
			{
				var pos = _context.Converter.MapToWorld(cell);
				Target.MoveTo((Vector3)pos);
			}
		}

		public void MoveToImmediately(MapPoint cell)
		{
			if (Target != null)
			{
				var pos = _context.Converter.MapToWorld(cell);
				Target.MoveToImmediately((Vector3)pos);
			}
		}

		public void Mediate()
		{
			var provider = _context.GameProvider;

			Target.SetCellSize(provider.MapSize, provider.MapCellSize);

			// A new context is built on every Mediate. Its lifetime is a child of the map
			// context's lifetime.
			_viewContext = new MapViewContext(_context.Lifetime, provider, _viewManager, Target);
			Zoom = new MapViewZoom(Target);
			// Clears Zoom when the context's lifetime ends, so Zoom is never left pointing at a
			// disposed view.
			_viewContext.LifeTime.AddAction(() => Zoom = null);

			_viewContext.Initialize();

			// Touch camera updates run only while the GUI has no active controller, so map
			// dragging stops under open windows.
			Target.TouchCamera.NeedUpdate = () => !_context.GameProvider.GuiProvider.HasActiveController;
		}

		public float DistanceToUser
		{
			get { return _viewContext.Get<Controllers.MapViewLookController>().DistanceToUser; }
		}

		public void StartLook()
		{
			if (_viewManager.ViewKingdomManager.IsPlayerKingdom)
			{
				var userPos = _context.User.Location;
				var cameraTargetPos = _context.Converter.MapToWorld(new MapPoint(userPos.X, userPos.Y));
				Target.MoveToImmediately((Vector3)cameraTargetPos);
				RequestArea();
			}
			else
			{
				var mapSize = _context.GameProvider.MapSize;
				// Integer halves of the map size; for example a width of 1024 gives x 512.
				var cameraTargetPos = _context.Converter.MapToWorld(new MapPoint(mapSize.Width / 2, mapSize.Height / 2));
				Target.MoveToImmediately((Vector3)cameraTargetPos);
				RequestArea();
			}

			_viewContext.PostInitialize();
		}

		public void StartLook(MapPoint cell)
		{
			var pos = _context.Converter.MapToWorld(cell);
			Target.MoveToImmediately((Vector3)pos);
			RequestArea();
			_viewContext.PostInitialize();
		}

		private void RequestArea()
		{
			_viewContext.Get<MapViewRequestController>().RequestArea();
		}

		/// <summary>
		/// Nulls the field after disposing, so later calls do nothing and Context reads null.
		/// </summary>
		public void UnMediate()
		{
			if (_viewContext != null)
			{
				_viewContext.Dispose();
				_viewContext = null;
			}
		}
		#endregion

		#region Instance Properties
		public MapViewPrefab Target
		{
			get;
			set;
		}

		public MapViewZoom Zoom
		{
			get;
			private set;
		}

		public Vector3 WorldPosition
		{
			get { return (Vector3)Target.CameraPosition; }
		}
		#endregion

		public void Dispose()
		{
			UnMediate();
		}
	}
}
