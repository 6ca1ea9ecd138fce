/*
 * Renders one kingdom map cell object. The prefab is chosen from the cell's object type, level,
 * generator kind, monster kind and alliance hall. On top of the base view handling, it manages a
 * pooled shield sub-cell, a citadel fire effect that expires some time after the last attack, and
 * fight or death animations on the march animation component. When a monster cell is replaced by
 * another object at the same spot, the change is delayed. The monster plays a death animation
 * first, then the new content loads. Coroutines run through the game's coroutine provider.
 */
using UnityEngine;
using MelteLio.StrategyX.Common.Api;
using Utils;
using Map.Objects;
using Map.View.Components;
using Map.Utils;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace Map.View
{
    public class MapViewCell : MapViewCellBase
    {
        /// <summary>
        /// One pool shared by all cells, creating a new shield cell when it is empty.
        /// </summary>
        private static readonly PoolFactory<MapViewShieldCell> _shieldFactory =
            new PoolFactory<MapViewShieldCell>(() => new MapViewShieldCell(), null);
        
        private MapViewShieldCell _shieldCell;

        public MapViewShieldCell ShieldCell { get { return _shieldCell; } }
        
        private KingdomCellObjectRpc _data;
        
        public KingdomCellObjectRpc Data { get { return _data; } }

        public MapViewCell SetContent(MapViewContext context, MapCell mapCell)
        {
            // Captured before either branch, because both may need to stop a pending coroutine.
            _coroutineProvider = context.Context.GameProvider.CoroutineProvider;
            
            // The delayed path applies only to a live view at the same position whose current data
            // is a monster and whose new data is not, such as a monster killed and replaced by an
            // empty cell.
            if (_data != null && ViewContext != null && !ViewReleased && 
                Position.Equals(mapCell.X, mapCell.Y) && 
                (_data.ObjectType == (int) KingdomCellObjectType.Monster && 
                 mapCell.ObjectType != KingdomCellObjectType.Monster))
            {
                // Cancels any earlier pending replacement so that only the latest content is
                // applied.
                StopCoroutine();
                _coroutine = _coroutineProvider.StartCoroutine(Wait(context, mapCell));
            }
            else
            {
                StopCoroutine();
                SetContentInternal(context, mapCell);
            }
          
            return this;
        }

        /// <summary>
        /// 2 seconds before the death animation starts, then 3 more before the new content replaces
        /// the monster, 5 seconds in all.
        /// </summary>
        private System.Collections.IEnumerator Wait(MapViewContext context, MapCell mapCell)
        {
            yield return new WaitForSeconds(2f);
            StartDeath();
            yield return new WaitForSeconds(3f);
            SetContentInternal(context, mapCell);
        }

        private Coroutine _coroutine;
        /// <summary>
        /// Fight state and endpoints are stored so that UpdateComponent, Dispose and ReleaseView
        /// can apply or reset the fight animation.
        /// </summary>
        private bool _isFightState;
        private Map.Utils.MapPoint _fightFrom;
        private Map.Utils.MapPoint _fightTo;
        private ICoroutineProvider _coroutineProvider;

        private void StopCoroutine()
        {
            if (_coroutine != null)
            {
                _coroutineProvider.StopCoroutine(_coroutine);
                _coroutine = null;
            }
        }

        private void SetContentInternal(MapViewContext context, MapCell mapCell)
        {
            ViewContext = context;
            Position = mapCell.Point;
            _data = mapCell.Data;

            if (_data.ShouldShowCityShield)
            {
                // An existing shield is kept as it is, so repeated content that still shows a
                // shield does not recreate it.
                if (_shieldCell == null)
                {
                    _shieldCell = _shieldFactory.Pop().SetContent(context, Position,
                        mapCell.ObjectType, (AllianceHallBonusKind)mapCell.Data.AllianceHallBonusKind);
                }
            }
            else if (_shieldCell != null)
            {
                _shieldCell.Dispose();
                _shieldFactory.Push(_shieldCell);
                _shieldCell = null;
            }

            var allianceHallInfo = _data.AllianceHallId != null ? context.ViewKingdomManager.AllianceHall.Get(_data.AllianceHallId) : null;
            
            var path = ViewContext.PrefabPathProvider.GetPath((KingdomCellObjectType) _data.ObjectType,
                _data.ObjectLevel, (KingdomCellGeneratorType)_data.GeneratorKind, global::AgeOfPhoenix.Client.Assets.System.Core.Game.Data.GetMonsterKindStr(_data.MonsterKindId), allianceHallInfo);

            // LoadView returns false when the prefab path is unchanged; no new instance means
            // OnSetView will not run, so the fire effect is refreshed here.
            bool shouldUpdateFireEffect = !LoadView(path);
            if (shouldUpdateFireEffect)
            {
                UpdateFireEffect();
            }
        }

        /// <summary>
        /// Monsters also seed their animation component with the cell's world position, keeping the
        /// view's current height.
        /// </summary>
        protected override void OnSetPosition(Vector3 localPosition, Quaternion localRotation, Vector3 localScale)
        {
            base.OnSetPosition(localPosition, localRotation, localScale);

            if (_data != null)
            {
                var objectType = (KingdomCellObjectType) _data.ObjectType;
                if (objectType == KingdomCellObjectType.Monster)
                {
                    var component = View.GetComponent<MapViewMonsterAnimationComponent>();
                    if (component != null)
                    {
                        component.InitializePosition(((Vector3)ViewContext.Converter.MapToWorld(Position)).YFrom(View.localPosition));
                    }
                }
                switch (objectType)
                {
                    case KingdomCellObjectType.Observatory:
                    case KingdomCellObjectType.Mill:
                    case KingdomCellObjectType.UserCity:
                        // Gives these buildings a fixed yaw per cell. n depends only on the low 16
                        // bits of x XOR y. Example: x=1, y=2 gives xx=0x20001, yy=0x10002,
                        // n=196611, a=51, yaw=176. For non-negative n the yaw lies in [125, 245).
                        const float rangeMin = 125;
                        const float rangeMax = 245;
                        const float r = rangeMax - rangeMin;

                        int x = Position.x;
                        int y = Position.y;

                        int xx = (x & 0xFFFF) | ((y & 0xFFFF) << 16);
                        int yy = ((x & 0xFFFF) << 16) | (y & 0xFFFF);

                        int n = xx ^ yy;

                        float a = n % r;

                        View.localEulerAngles = new Vector3(0f, rangeMin + a, 0f);
                        break;
                }
            }
        }

        /// <summary>
        /// Called by the base class right after a new instance is created.
        /// </summary>
        protected override void OnSetView()
        {
            UpdateFireEffect();
        }

        private void ClearFireEffect()
        {
            StopFireCoroutine();
            if (View != null)
            {
                var component = View.GetComponent<MapCitadelFireComponent>();
                if (component != null)
                {
                    component.Clear();
                }
            }
        }

        /// <summary>
        /// The fire is shown only when there is no shield and a last attack exists. It shows the
        /// attack grade until CitadelFireLifetimeSeconds have passed since that attack. Example:
        /// lifetime 600 s and an attack 100 s ago give wait=500, and the fire is cleared 500 real
        /// seconds later.
        /// </summary>
        private void UpdateFireEffect()
        {
            if (View != null)
            {
                var component = View.GetComponent<MapCitadelFireComponent>();
                if (component != null)
                {
                    // Only one expiry timer runs at a time; a refresh replaces it.
                    StopFireCoroutine();

                    int fireLevel = 0;
                    if (_shieldCell == null && _data != null && _data.LastAttackData != null)
                    {
                        LocalTicks now = ViewContext.Context.GameProvider.TimeSource.Now;
                        System.TimeSpan lastAttackTime = System.TimeSpan.FromTicks(_data.LastAttackData.TimeTicks);
                        float fireLifetime = ViewContext.Context.GameProvider.CitadelFireLifetimeSeconds;
                        LocalTicks time = now.Subtract(lastAttackTime);
                        float wait = fireLifetime - time.TotalSeconds;

                        if (wait > 0f)
                        {
                            fireLevel = _data.LastAttackData.AttackGrade;
                            _fireCoroutine = _coroutineProvider.StartCoroutine(FireWait(wait));
                        }
                    }
                    // Level 0 is set whenever no fire is due, which also clears an earlier fire.
                    component.SetFireLevel(fireLevel);
                }
            }
        }

        private System.Collections.IEnumerator FireWait(float wait)
        {
            // Real time, so the expiry is not affected by Time.timeScale.
            yield return new WaitForSecondsRealtime(wait);
            ClearFireEffect();
        }
        
        private void StopFireCoroutine()
        {
            if (_fireCoroutine != null)
            {
                _coroutineProvider.StopCoroutine(_fireCoroutine);
                _fireCoroutine = null;
            }
        }

        private Coroutine _fireCoroutine;

        /// <summary>
        /// Runs before the base class disposes the view, so the fire and fight components are reset
        /// while View still exists.
        /// </summary>
        protected override void OnDispose()
        {
            StopCoroutine();
            ClearFireEffect();
            _isFightState = false;
            UpdateComponent();
            DisposeShield();
            _coroutineProvider = null;
            base.OnDispose();
        }

        public void DisposeShield()
        {
            if (_shieldCell != null)
            {
                _shieldCell.Dispose();
                _shieldFactory.Push(_shieldCell);
                _shieldCell = null;
            }
        }

        /// <summary>
        /// The fight animation is stopped before the view is handed back. The shield only releases
        /// its view, and stays referenced until DisposeShield.
        /// </summary>
        public override void ReleaseView()
        {
            StopCoroutine();
            _isFightState = false;
            UpdateComponent();
            if (_shieldCell != null)
            {
                _shieldCell.ReleaseView();
            }
            base.ReleaseView();
        }

        public void StartFight(Map.Utils.MapPoint marchFrom, Map.Utils.MapPoint marchTo)
        {
            _isFightState = true;
            _fightFrom = marchFrom;
            _fightTo = marchTo;
            UpdateComponent();
        }

        public void StopFight()
        {
            _isFightState = false;
            UpdateComponent();
        }

        /// <summary>
        /// Does nothing when there is no view yet or the prefab has no march animation component.
        /// </summary>
        private void UpdateComponent()
        {
            if (View != null)
            {
                var component = View.GetComponent<MapViewMarchAnimationComponent>();
                if (component != null)
                {
                    if (_isFightState)
                    {
                        component.StartFight((Vector3)ViewContext.Converter.MapToWorld(_fightFrom), (Vector3)ViewContext.Converter.MapToWorld(_fightTo));
                    }
                    else
                    {
                        component.StopFight();
                    }
                }
            }
        }

        private void StartDeath()
        {
            if (View != null)
            {
                var component = View.GetComponent<MapViewMarchAnimationComponent>();
                if (component != null)
                {
                    component.StartDeath();
                }
            }
        }

        /// <summary>
        /// Editor-only test helper: fakes an attack dated lifetime minus 10 seconds ago, so the
        /// fire lasts about 10 seconds, with grade 0 or 1 (2 only if Random.value is exactly 1).
        /// </summary>
        [System.Diagnostics.Conditional("UNITY_EDITOR")]
        private void SetTestFireTime()
        {
            float fireLifetime = ViewContext.Context.GameProvider.CitadelFireLifetimeSeconds;
            LocalTicks time = ViewContext.Context.GameProvider.TimeSource.Now.SubtractSeconds((int)(fireLifetime - 10f));
            _data.LastAttackData = new LastAttackData
            {
                AttackGrade = (int)(Random.value * 2f),
                TimeTicks = time.Ticks
            };
        }
    }
}
