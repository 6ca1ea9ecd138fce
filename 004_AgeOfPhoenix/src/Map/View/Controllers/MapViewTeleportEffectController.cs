/*
 * Plays a teleport animation with a VFX on user city cells that appear or vanish through grid
 * notifications; non-notified changes are ignored. Each effect gets its own lifetime definition.
 * On add, the existing view cell from MapViewCellController is animated. On removal, the regular
 * cell is gone, so a temporary cell is popped from the shared pool and filled from the removed map
 * cell. When the cell's view is ready, the VFX prefab loads, the shield is shown or hidden, and an
 * Animator plays the clip. A coroutine terminates the definition after two seconds, which releases
 * everything.
 */
using System.Collections;
using Map.Objects;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace Map.View.Controllers
{
    /// <summary>
    /// Plays teleport-in or teleport-out animations on city cells. This happens only
    /// for notified grid changes, not for the initial load.
    /// </summary>
    public class MapViewTeleportEffectController : MapViewController
    {
        #region Constants

        private const string TeleportOutAnimationName = "Teleport_out";
        private const string TeleportInAnimationName = "Teleport_in";
        private const string TeleportVfxName = "TeleportVFX";

        private const string TeleportVfxPath = "Prefabs/TeleportVFX";
        private const string ControllerPath = "Controllers/Teleport";

        #endregion

        #region static

        /// <summary>
        /// Same pool as MapViewCellController, so temporary cells built here share instances with
        /// regular map cells.
        /// </summary>
        private static readonly global::Utils.PoolFactory<MapViewCell> CellFactory = MapViewCellController.CellFactory;

        #endregion

        private RuntimeAnimatorController _animatorController;

        protected override void Initialize()
        {
            KingdomManager.Grid.SubscribeOnCellRemove(LifeTime, CellRemoveHandler);
            KingdomManager.Grid.SubscribeOnCellAdded(LifeTime, CellAddHandler);
        }

        protected override void OnDispose()
        {
            _animatorController = null;

            base.OnDispose();
        }

        /// <summary>
        /// Loaded from Resources on first use and cached; OnDispose drops the cache so a later use
        /// loads it again.
        /// </summary>
        private RuntimeAnimatorController AnimatorController => _animatorController ?? (_animatorController =
            UnityEngine.Resources.Load<RuntimeAnimatorController>(ControllerPath));

        private void CellAddHandler(MapCell mapCell, bool isNotification)
        {
            if (mapCell.ObjectType == KingdomCellObjectType.UserCity)
            {
                if (isNotification)
                {
                    var definition = MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.Define(LifeTime);
                    var cell = Get<MapViewCellController>().Get(mapCell.Point);
                    // Teleport in shows the shield, so disposeShield is false.
                    OnViewReady(cell, definition, TeleportInAnimationName, disposeShield: false);
                }
            }
        }

        private void CellRemoveHandler(MapCell mapCell, bool isNotification)
        {
            if (mapCell.ObjectType == KingdomCellObjectType.UserCity)
            {
                if (isNotification)
                {
                    var definition = MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.Define(LifeTime);
                    // A fresh pooled cell stands in for the removed city so the teleport-out can
                    // still be drawn at its point.
                    var cell = CellFactory.Pop().SetContent(ViewContext, mapCell);
                    OnViewReady(cell, definition, TeleportOutAnimationName, disposeShield: true);
                    // The temporary cell lives only as long as the effect and is disposed once the
                    // definition ends.
                    definition.Lifetime.AddAction(() => cell.Dispose());
                }
            }
        }

        private void OnViewReady(MapViewCell cell, MelteLio.StrategyX.Client.Api.Lifetimes.LifetimeDefinition definition, string animationName, bool disposeShield)
        {
            // With no view cell at the point, no effect is set up.
            if (cell == null)
            {
                return;
            }

            // The view transform t is what receives the VFX child and the Animator, so all setup
            // waits for it.
            cell.SubscribeOnViewReady(cell.Lifetime, t =>
            {
                ViewContext.Resources.GetPrefab(TeleportVfxPath).LoadAsync(cell.Lifetime, result =>
                {
                    // disposeShield is true for teleport out, hiding the shield, and false for
                    // teleport in, showing it.
                    if (cell.ShieldCell != null)
                    {
                        if (disposeShield)
                        {
                            cell.ShieldCell.Disappear();
                        }
                        else
                        {
                            cell.ShieldCell.Appear();
                        }
                    }

                    var vfx = result.Instantiate<Transform>();
                    vfx.gameObject.name = TeleportVfxName;
                    vfx.SetParent(t, false);

                    // The Animator is added per effect and destroyed in release, so a cell only
                    // carries one while it is animating.
                    var animator = t.gameObject.AddComponent<Animator>();
                    animator.runtimeAnimatorController = AnimatorController;
                    animator.Play(animationName);
                    var coroutine = GameContextProvider.CoroutineProvider.StartCoroutine(WaitAndRemove(definition));

                    // Cleanup is tied to both the effect definition and the cell lifetime, so the VFX,
                    // animator and coroutine are released after the 2 seconds, or earlier if the cell
                    // goes away first.
                    var released = false;
                    System.Action release = () =>
                    {
                        // The released flag makes release run once even though both lifetimes call
                        // it.
                        if (released)
                        {
                            return;
                        }

                        released = true;
                        result.Release(vfx);
                        ViewContext.TransformProvider.AddToPool(vfx);
                        Object.DestroyImmediate(animator);
                        GameContextProvider.CoroutineProvider.StopCoroutine(coroutine);
                    };
                    cell.Lifetime.AddAction(() => release());
                    definition.Lifetime.AddAction(() => release());
                });
            });
        }

        /// <summary>
        /// The fixed two-second wait sets how long every teleport effect lasts before its
        /// definition is terminated.
        /// </summary>
        private IEnumerator WaitAndRemove(MelteLio.StrategyX.Client.Api.Lifetimes.LifetimeDefinition definition)
        {
            yield return new WaitForSeconds(2.0f);
            definition.Terminate();
        }
    }
}
