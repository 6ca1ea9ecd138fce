/*
 * Creates and holds the map's context, view manager and tutorial, built in that order because each
 * later object takes the earlier ones.
 */
using System;

namespace Map
{
	public class MapManager : IDisposable
	{
		private readonly MapContext _mapContext;
		private readonly global::Map.View.MapViewManager _mapViewManager;
		private readonly MapTutorial _tutorial;

		#region Constructors

		public MapManager(GameContextProvider contextProvider)
		{
			_mapContext = new MapContext(this, contextProvider);
			_mapViewManager = new global::Map.View.MapViewManager(this, _mapContext);
			_tutorial = new MapTutorial(this, contextProvider, _mapContext, _mapViewManager);
		}

		#endregion

		#region Public properties

		public MapContext Context
		{
			get { return _mapContext; }
		}

		public global::Map.View.MapViewManager View
		{
			get { return _mapViewManager; }
		}

		public MapTutorial Tutorial
		{
			get { return _tutorial; }
		}

		#endregion

		/// <summary>
		/// Disposes the view manager before the context it was created with.
		/// </summary>
		public void Dispose()
		{
			_mapViewManager.Dispose();
			_mapContext.Dispose();
		}
	}
}
