/*
 * Owns everything the client holds for one kingdom: it defines a lifetime named after the kingdom
 * id under the given one, builds the grid, request, marches, info and alliance hall managers on
 * it, and routes server updates for cells, areas and marches to them. MoveCity chains a teleport
 * request, a local move of the user's city and a cell info request into one task.
 */
using System.Collections.Generic;
using Map.Objects;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityTools.Threading;


namespace Map.Managers
{
	public class MapKingdomManager
	{
		private readonly MapGridManager _gridManager;
		private readonly MapRequestManager _requestManager;
		private readonly MapContext _context;
		private readonly KingdomId _id;
        private readonly LifetimeDefinition _lifetimeDefinition;
	    private readonly MapMarchesManager _marchesManager;
	    private readonly MapInfoManager _infoManager;
		private readonly MapAllianceHallManager _allianceHallManager;

	    public MapKingdomManager (MapContext context, KingdomId id, Lifetime lifetime)
        {
            // Context and id are stored before the sub-managers are built because each receives
            // this manager, and the grid reads Context in its constructor to get the map size.
            _lifetimeDefinition = Lifetimes.Define(lifetime, "kingdom_" + id.Id);
            _context = context;
            _id = id;
            _gridManager = new MapGridManager(this, _lifetimeDefinition.Lifetime);
            _requestManager = new MapRequestManager(this, _lifetimeDefinition.Lifetime);
            _marchesManager = new MapMarchesManager(this, _lifetimeDefinition.Lifetime);
            _infoManager = new MapInfoManager(this, _lifetimeDefinition.Lifetime);
            _allianceHallManager = new MapAllianceHallManager(this, _lifetimeDefinition.Lifetime);
        }

	    public MapInfoManager Info
	    {
	        get { return _infoManager; }
	    }

	    public KingdomId KingdomId
	    {
	        get { return _id; }
	    }

	    public bool IsPlayerKingdom
	    {
	        // True when this kingdom's id equals the current user's kingdom id.
	        get { return _id == _context.User.KingdomId; }
	    }

        public MapContext Context
		{
			get { return _context; }
		}

		public MapGridManager Grid
		{
			get { return _gridManager; }
		}

		public MapRequestManager Request
		{
			get { return _requestManager; }
		}

		public MapMarchesManager Marches
		{
			get { return _marchesManager; }
		}
		public MapAllianceHallManager AllianceHall
		{
			get { return _allianceHallManager; }
		}
        
        public UnityTask<BoolAck> MoveCity(KingdomId kingdomId, KingdomLocation kingdomLocation)
        {
            // The task is resolved once on every path: with the teleport result on refusal, True
            // after the cell info arrives, and CannotTeleportCity when either request fails.
            var task = new UnityTask<BoolAck>(_context.GameProvider.Dispatcher);
            Request.RequestTeleport(kingdomLocation).Then(result =>
            {                
                if (result.Result)
                {
                    // The old location is read before Move so its cell is removed from this
                    // kingdom's grid, with a notification, whichever kingdomId is given.
                    var location = _context.User.Location;
                    RemoveCell(new MapPoint(location.X, location.Y), true);
                    _context.User.Move(kingdomId, kingdomLocation);
                    // Request cell info.
                    Request.RequestCellInfo(kingdomLocation).Then
                    (
                        info =>
                        {
                            task.Resolve(BoolAck.True);
						},
						exception =>
						{
							// A failed cell info request is reported as CannotTeleportCity even though
							// the teleport has already been applied locally.
							task.Resolve(BoolAck.False(ErrorMessageId.CannotTeleportCity));
						}
                    );
                }
                else
                {
                    task.Resolve(result);
                }
            },
            exception =>
            {
                task.Resolve(BoolAck.False(ErrorMessageId.CannotTeleportCity));
            });
            return task;
        }

        public UnityTask<BoolAck> MoveCity(KingdomLocation location)
        {
            // Moves within the user's current kingdom.
            return MoveCity(_context.User.KingdomId, location);
        }
        
        public void RemoveCell(MapPoint location, bool isNotification)
        {
            Grid.Remove(location, isNotification);
        }

        /// <summary>
        /// Cell info goes only to the info manager's listeners; the grid is not touched.
        /// </summary>
        public void UpdateCell(MapPoint cell, KingdomCellInfo info)
	    {
	        Info.Update(cell, info);
	    }

	    /// <summary>
	    /// Object data goes to the grid, where the empty cell type removes the cell.
	    /// </summary>
	    public void UpdateCell(MapPoint cell, KingdomCellObjectRpc data, bool isNotification)
		{
			Grid.Update(cell, data, isNotification);
		}

		/// <summary>
		/// Replaces the grid's cells with the snapshot of area, removing any not listed.
		/// </summary>
		public void UpdateArea(KingdomArea area, List<CellData> list)
		{
			Grid.Update(area, list);
		}

        public void UpdateMarches(List<MarchVisualData> marches)
        {
            Marches.Update(marches);
        }

	    public void UpdateMarche(MarchVisualData cell)
        {
	        Marches.Update(cell);
	    }
        
        public void RemoveMarch(MarchId march)
        {
            Marches.Remove(march);
        }

        public void AddMarch(MarchVisualData march)
        {
            Marches.Add(march);
        }
	}
}
