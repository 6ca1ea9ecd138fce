/*
 * Keeps one pooled view container per march, keyed by march id, in step with the kingdom march
 * list. Add, update and remove notifications change the matching container and are re-fired as
 * this controller's own signals, and the whole set is rebuilt from the current march list when the
 * context loads. Hero marches interact with monster cells of the cell controller. When a march
 * aimed at a monster is removed, both sides start a fight and the container is kept. When a hero
 * march is later removed, the monster cell's fight stops.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using Utils;

namespace Map.View.Controllers
{
    public class MapViewMarchController : MapViewController
    {
        private Signal<MapViewMarchContainer> _onAdded;
        private Signal<MapViewMarchContainer> _onRemove;
        private Signal<MapViewMarchContainer> _onUpdate;

        /// <summary>
        /// Containers are reused: DestroyView disposes one before returning it, and Instantiate
        /// fills a popped one with SetContent.
        /// </summary>
        private static readonly PoolFactory<MapViewMarchContainer> PoolFactory = new PoolFactory<MapViewMarchContainer>(
            () => new MapViewMarchContainer(), null);

        private readonly Dictionary<MarchId, MapViewMarchContainer> _map = new Dictionary<MarchId, MapViewMarchContainer>();

        protected override void Preinitialize()
        {
            _onAdded = new Signal<MapViewMarchContainer>(LifeTime);
            _onRemove = new Signal<MapViewMarchContainer>(LifeTime);
            _onUpdate = new Signal<MapViewMarchContainer>(LifeTime);
        }

        protected override void Initialize()
        {
            KingdomManager.Marches.SubscribeOnMarchAdded(LifeTime, MarchAddedHandler);
            KingdomManager.Marches.SubscribeOnMarchRemoved(LifeTime, MarchRemovedHandler);
            KingdomManager.Marches.SubscribeOnMarchUpdated(LifeTime, MarchUpdatedHandler);
            
            // The rebuild on load replaces any containers the notifications added before it.
            SubscirbeOnContextLoaded(LifeTime, () =>
            {
                var marches = KingdomManager.Marches.GetMarches(ListPool<MarchVisualData>.Pop());
                UpdateMarches(marches);
                marches.Push();
            });
        }

        /// <summary>
        /// Returns null for an unknown id.
        /// </summary>
        public MapViewMarchContainer Get(MarchId marchId)
        {
            MapViewMarchContainer masrchContainer;
            _map.TryGetValue(marchId, out masrchContainer);
            return masrchContainer;
        }

        /// <summary>
        /// Live view of the dictionary values; it must not be enumerated while marches are added or
        /// removed.
        /// </summary>
        public IEnumerable<MapViewMarchContainer> Marches
        {
            get { return _map.Values; }
        }

        public void SubscribeOnAdded(Lifetime lifetime, System.Action<MapViewMarchContainer> listener)
        {
            _onAdded.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRemove(Lifetime lifetime, System.Action<MapViewMarchContainer> listener)
        {
            _onRemove.Subscribe(lifetime, listener);
        }

        public void SubscribeOnUpdate(Lifetime lifetime, System.Action<MapViewMarchContainer> listener)
        {
            _onUpdate.Subscribe(lifetime, listener);
        }

        /// <summary>
        /// Besides releasing the views, empties the kingdom manager's march list.
        /// </summary>
        protected override void OnDispose()
        {
            ClearMarches();
            KingdomManager.Marches.RemoveAll();
        }

        /// <summary>
        /// Containers are disposed and pooled without firing the remove signal; the dictionary is
        /// cleared after the loop because it cannot change while being enumerated.
        /// </summary>
        private void ClearMarches()
        {
            foreach (var view in Marches)
            {
                DestroyView(view);
            }
            _map.Clear();
        }

        private void UpdateMarches(List<MarchVisualData> marches)
        {
            ClearMarches();
            foreach (var march in EnumerablePool.Enumerator(marches))
            {
                Add(march);
            }
        }
        
        private void MarchUpdatedHandler(MarchVisualData march)
        {
            Update(march);
        }

        /// <summary>
        /// A hero march whose target cell holds a monster stays in the map, and its container and
        /// the monster's cell view start fighting, each given its own position and the other's.
        /// Every other march is removed.
        /// </summary>
        private void MarchRemovedHandler(MarchId marchId)
        {
            MapViewMarchContainer conteiner;
            if (_map.TryGetValue(marchId, out conteiner))
            {
                if (conteiner.MarchKind == MarchKind.HeroMarch)
                {
                    var toCell = KingdomManager.Grid.Get(conteiner.March.To);
                    
                    if (toCell != null && toCell.ObjectType == KingdomCellObjectType.Monster)
                    {
                        conteiner.StartFight(conteiner.March.From, conteiner.March.To);
                        var to = this.Get<MapViewCellController>().Get(toCell.Point);
                        if (to != null)
                        {
                            to.StartFight(conteiner.March.To, conteiner.March.From);
                        }
                        return;
                    }
                    
                }
                Remove(marchId);
            }
        }

        private void MarchAddedHandler(MarchVisualData march)
        {
            Add(march);
        }

        /// <summary>
        /// Only known marches are updated; the same container is disposed and refilled in place, so
        /// listeners keep the same reference.
        /// </summary>
        private void Update(MarchVisualData march)
        {
            MapViewMarchContainer view;
            if (_map.TryGetValue(march.MarchId, out view))
            {
                view.Dispose();
                view.SetContent(ViewContext, march);
                _onUpdate.Fire(view);
            }
        }

        /// <summary>
        /// Removing first replaces an existing container with the same id, fires the remove signal
        /// for it, and keeps Dictionary.Add from meeting a duplicate key.
        /// </summary>
        private void Add(MarchVisualData data)
        {
            Remove(data.MarchId);
            var view = Instantiate(data);
            _map.Add(data.MarchId, view);
            _onAdded.Fire(view);
        }

        private void Remove(MarchId id)
        {
            MapViewMarchContainer view;
            if (_map.TryGetValue(id, out view))
            {
                // A monster at the start cell takes precedence; the target cell's monster is
                // stopped only when there is none at the start.
                if (view.MarchKind == MarchKind.HeroMarch)
                {
                    var fromCell = KingdomManager.Grid.Get(view.March.From);
                    var toCell = KingdomManager.Grid.Get(view.March.To);
                    
                    if (fromCell != null && fromCell.ObjectType == KingdomCellObjectType.Monster)
                    {
                        var cell = this.Get<MapViewCellController>().Get(fromCell.Point);
                        if (cell != null)
                        {
                            cell.StopFight();
                        }
                    }
                    else if (toCell != null && toCell.ObjectType == KingdomCellObjectType.Monster)
                    {
                        var cell = this.Get<MapViewCellController>().Get(toCell.Point);
                        if (cell != null)
                        {
                            cell.StopFight();
                        }
                    }
                }
                // Fired before the container is disposed, so listeners still see its content.
                _onRemove.Fire(view);
                DestroyView(view);
                _map.Remove(id);
            }
        }

        private void DestroyView(MapViewMarchContainer view)
        {
            view.Dispose();
            PoolFactory.Push(view);
        }

        private MapViewMarchContainer Instantiate(MarchVisualData data)
        {
            var container = PoolFactory.Pop();
            return container.SetContent(ViewContext, data);
        }
    }
}
