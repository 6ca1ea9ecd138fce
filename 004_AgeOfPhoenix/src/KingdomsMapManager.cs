/*
 * Fronts the kingdoms map and kingdom migration on the client. Kingdom data comes over RPC:
 * GetKingdomsList fetches the list, MoveToDifferentKingdom sends a move request only when
 * GetCantMigrateReasonList finds no blocking reasons, and a successful completion notification
 * restarts the game. Load instantiates the KingdomsMap prefab from Resources and Unload destroys
 * it, with Loaded recording which of the two ran last. The last-migration time used by the check
 * is whatever SetLastMigrationUTCTicks stored, and 0 until it is called.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;

public class KingdomsMapManager : AClientManager
{
    public KingdomsMapManager(
        Lifetime lifetime)
    {
        dao = lifetime;
    }

    private KingdomsMapPrefab _mapInstance;
    /// <summary>
    /// UTC ticks of the last migration, passed to the prerequisite check together with the current
    /// time.
    /// </summary>
    private long _lastMovedUTCTicks;

    public bool Loaded { get; private set; }

    public void SetLastMigrationUTCTicks(long lastMigrationTicks)
    {
        _lastMovedUTCTicks = lastMigrationTicks;
    }

    public void OnMigrationToKingdomCompletedNotification(MigrateToKingdomResult notif)
    {
        // A failed result is ignored; a successful one restarts the whole game.
        if (notif.Success)
            Game.Root.RestartGame();
    }

    public UnityTools.Threading.IUnityTask<KingdomsList> GetKingdomsList()
    {
        return Game.Rpc.GetKingdomsList(Void.Instance);
    }

    public void MoveToDifferentKingdom(KingdomInfoCropped kingdom)
    {
        var reasonList = GetCantMigrateReasonList(kingdom);
        // Returns silently when any reason blocks the move; callers only see the reasons by
        // calling GetCantMigrateReasonList themselves.
        if (reasonList.Count > 0)
            return;

        var msg = new KingdId() {Id = kingdom.KingdomId};

        Game.Rpc.MoveToDifferentKingdom(msg);
    }

    public List<CantMigrateReason> GetCantMigrateReasonList(KingdomInfoCropped kingdom)
    {
        // Combines the kingdom's stats with the player's inventory, current march count, army and
        // stored last-migration ticks; an empty list is what lets MoveToDifferentKingdom send the
        // request.
        return 
            KingdomMigrationUtils.CheckKingdomMigrationPrerequisites(kingdom.Stats, Game.State.Inventory,
                Game.State.MapManager.Context.UserMarches.Count, _lastMovedUTCTicks, Game.TimeSource.Now,
                Game.State.UserArmy, Game.Data, -1);
    }

    public void Load()
    {
        var prefab = Resources.Load<KingdomsMapPrefab>("KingdomsMap");
        // Each call creates a new instance and overwrites the reference, so Unload only destroys
        // the latest one.
        _mapInstance = Object.Instantiate(prefab);
        Loaded = true;
    }

    public void Unload()
    {
        // Works when nothing is loaded; Loaded is cleared in either case.
        if (_mapInstance != null)
        {
            Object.Destroy(_mapInstance.gameObject);
            _mapInstance = null;
        }
        Loaded = false;
    }
}
