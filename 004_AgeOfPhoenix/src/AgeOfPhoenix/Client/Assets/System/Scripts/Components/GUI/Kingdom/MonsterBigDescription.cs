/*
 * Shows the details of one kingdom map cell: name, location, level, description and icons. For a
 * monster cell it also shows a health bar, big artwork and a Spine animation preview. Init stores
 * the location and lifetime, subscribes to grid cell changes under that lifetime, and calls
 * UpdateState. UpdateState re-reads the cell data from the current kingdom's grid, loads or reuses
 * the monster's Spine prefab and rebinds every bindable property. Update then copies the parent
 * CanvasGroup alpha into the animation material each frame, so the preview fades with the panel.
 * While no cell data is loaded, the getters return empty strings, null, false or zero.
 */
using System.Linq;
using Binding;
using frame8.Logic.Misc.Other.Extensions;
using Map.Managers;
using Map.Objects;
using Map.Utils;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Spine.Unity;
using UnityEngine;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using Utils;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
    public class MonsterBigDescription : APropertyBindableBehaviour, IMapObjectContent
    {
        [UnityEngine.SerializeField]
        private UnityEngine.RectTransform _previewContent;

        /// <summary>
        /// Set by Init; OnCellObjChanged compares changed cells against it, and UpdateState and
        /// InHallArea use it as the lookup key.
        /// </summary>
        private KingdomLocation _location;
        /// <summary>
        /// Data of the cell at _location; it is null until UpdateState finds the cell, and the
        /// getters fall back to empty values while it is null.
        /// </summary>
        private KingdomCellObjectRpc _cellObj;
        /// <summary>
        /// Component read from the loaded prefab asset, not from the instantiated copy; Update
        /// tints the shared material of its renderer.
        /// </summary>
        private SkeletonAnimation _spineAnimation;
        /// <summary>
        /// Prefab behind the current preview; InstantiateAnimation compares its Name with the
        /// cell's prefab to decide whether to rebuild.
        /// </summary>
        private UnityEngine.AsyncPrefab _spinePrefab;
        /// <summary>
        /// First CanvasGroup found among the parents, inactive ones included; Update copies its
        /// alpha to the animation material.
        /// </summary>
        private UnityEngine.CanvasGroup _group;

        public MonsterBigDescription()
        {
        }

        [Bindable]
        public string LocationName
        {
            get
            {
                return object.ReferenceEquals(_cellObj, null) ? string.Empty : _cellObj.GetName();
            }
        }

        [Bindable]
        public string LocationText
        {
            get
            {
                return object.ReferenceEquals(_location, null) ? string.Empty : _location.ToString();
            }
        }

        [Bindable]
        public string LevelText
        {
            get
            {
                return object.ReferenceEquals(_cellObj, null) ? string.Empty : _cellObj.ObjectLevel.ToString();
            }
        }

        [Bindable]
        public string Description
        {
            get
            {
                return object.ReferenceEquals(_cellObj, null) ? string.Empty : _cellObj.GetDescription();
            }
        }

        [Bindable]
        public bool HasDetailInfo
        {
            get
            {
                return !object.ReferenceEquals(_cellObj, null) && _cellObj.ObjectType == KingdomObjectType.Monster;
            }
        }

        [Bindable]
        public bool InAllianceHallArea
        {
            get
            {
                return InHallArea();
            }
        }

        [Bindable]
        public float HealthBarValue
        {
            get
            {
                // Current monster health divided by the descriptor's maximum for this kind and
                // level, e.g. 300 of 1200 gives 0.25; it is 0 for non-monster cells.
                return !HasDetailInfo ? 0.0f : (float)_cellObj.MonsterHealth / (float)Game.Data.GetMonsterDescriptor(_cellObj.MonsterKindId, _cellObj.ObjectLevel).Health;
            }
        }

        [Bindable]
        public string HealthText
        {
            get
            {
                // The 0.001 lower bound means a 0 value is formatted as 0.001 rather than zero,
                // and there is no upper cap, so health above the maximum formats above one.
                return Mathf.Clamp(HealthBarValue, 0.001f, float.MaxValue).ToPersentString();
            }
        }

        [Bindable]
        public UnityEngine.AsyncSprite Image
        {
            get
            {
                return object.ReferenceEquals(_cellObj, null) ? null : _cellObj.GetIcon();
            }
        }

        [Bindable]
        public UnityEngine.AsyncSprite ImageBig
        {
            get
            {
                return !HasDetailInfo ? null : _cellObj.GetBigIcon();
            }
        }

        [Bindable]
        public UnityEngine.AsyncSprite BackgroundBig
        {
            get
            {
                return !HasDetailInfo ? null : _cellObj.GetBigBackground();
            }
        }

        [Bindable]
        public bool IsAllianseHall
        {
            get
            {
                return false;
            }
        }

        [Bindable]
        private bool ShowAnimation
        {
            get
            {
                // False until InstantiateAnimation has set _spinePrefab.
                return _spinePrefab != null && !(_spinePrefab.Prefab == null);
            }
        }

        /// <summary>
        /// Lifetime from the last Init; it carries the cell-change subscription, the prefab-loaded
        /// subscription and the prefab release actions.
        /// </summary>
        private Lifetime Lifetime { get; set; }

        public void Init(KingdomLocation location, Lifetime lifetime)
        {
            // A refresh under the same lifetime keeps the existing subscription.
            bool subscribed = Equals(lifetime, Lifetime);
            Lifetime = lifetime;
            _group = GetComponentsInParent(typeof(CanvasGroup), true).Cast<CanvasGroup>().FirstOrDefault();
            gameObject.SetActive(true);
            _location = location;
            _cellObj = null;
            UpdateState();
            // Subscribes to grid changes only when the lifetime differs from the previous one, so
            // repeated Init calls do not register OnCellObjChanged twice.
            if (!subscribed)
                Game.State.MapManager.Context.CurrentKingdom.Grid.SubscribeOnCellChanged(Lifetime, OnCellObjChanged);
            MakeBindReadyAndRebindAll();
        }

        private void Update()
        {
            // Nothing to tint until OnViewResult has set _spineAnimation and Init has found a
            // CanvasGroup.
            if (_spineAnimation == null || _group == null)
                return;
            var component = _spineAnimation.GetComponent<MeshRenderer>();
            if (component != null && component.sharedMaterial != null)
                component.sharedMaterial.SetColor("_Color", component.sharedMaterial.color.WithAlpha(_group.alpha));
        }

        private void OnCellObjChanged(MapPoint cell)
        {
            // The grid reports changes for every cell, so only a change at the shown location
            // triggers a refresh.
            if (cell == _location)
            {
                UpdateState();
            }
        }

        public void UpdateState()
        {
            _cellObj = null;
            // If the cell is missing, _cellObj stays null and the previous preview is left in
            // place.
            var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
            if (cell != null)
            {
                _cellObj = cell.Data;
                // Called on every refresh of an existing cell; InstantiateAnimation rebuilds only
                // when needed, otherwise it only raises ShowAnimation.
                InstantiateAnimation();
            }
            RebindAll();
        }

        private void InstantiateAnimation()
        {
            var monsterSpinePrefab = _cellObj.GetMonsterSpinePrefab();
            // Rebuilds when no prefab is held yet, when the cell's prefab has a different Name, or
            // when the preview container has been emptied.
            if (_spinePrefab == null || monsterSpinePrefab.Name != _spinePrefab.Name || _previewContent.childCount == 0)
            {
                _previewContent.ClearChilds();
                _spinePrefab = monsterSpinePrefab;
                _spinePrefab.DoNotUnload = true;
                if (_spinePrefab.IsReady)
                {
                    OnViewResult(_spinePrefab);
                }
                else
                {
                    _spinePrefab.SubscribeOnLoaded(Lifetime, OnViewResult);
                }
                // Each rebuild retains the prefab for this owner and queues a matching Release on
                // the lifetime, so the holds end together with the lifetime.
                monsterSpinePrefab.Retain(this);
                Lifetime.AddAction(() => monsterSpinePrefab.Release(this));
            }
            RaisePropertyChanged("ShowAnimation");
        }

        private void OnViewResult(UnityEngine.AsyncPrefab prefab)
        {
            _spinePrefab = prefab;
            // The alpha and position changes below are made on the prefab asset itself, before the
            // copy is created at the end of this method.
            _spineAnimation = _spinePrefab.Prefab.Prefab.GetComponent<SkeletonAnimation>();
            var component = _spineAnimation.GetComponent<MeshRenderer>();
            if (component != null && component.sharedMaterial != null)
                component.sharedMaterial.SetColor("_Color", component.sharedMaterial.color.WithAlpha(1));
            var height = _spineAnimation.SkeletonDataAsset.GetSkeletonData(true).height;
            // Vertical offset: if the container is taller than the skeleton, it is 60% of the
            // spare height; otherwise it is the full negative difference. Example: container 500,
            // skeleton 300 gives 0.6 × 200 = 120; container 200, skeleton 300 gives -100.
            var n = (_previewContent.rect.height >= height ? 0.6f : 1.0f) * (_previewContent.rect.height - height);
            _spineAnimation.gameObject.transform.position = new Vector3(_spineAnimation.gameObject.transform.position.x, n, _spineAnimation.gameObject.transform.position.z);
            _spinePrefab.Prefab.Instantiate<SkeletonAnimation>(_previewContent);
            RaisePropertyChanged("ShowAnimation");
        }

        public void ShowDetailInfo()
        {
            // The popup receives the location as its data.
            Game.UI.OpenPopup(PopupId.MonsterInfoPopUp, _location);
        }

        private bool InHallArea()
        {
            // Only AllianceHall cells whose generator kind is not Warehouses qualify; the hall
            // manager then decides by location, and the out value is not used.
            if (!(_cellObj != null) || _cellObj.ObjectType != KingdomObjectType.AllianceHall || _cellObj.GeneratorKind == GeneratorKind.Warehouses)
            {
                return false;
            }
            AllianceHallEssentialInfo hallEssentialInfo;
            return Game.State.AllianceHallManager.GetAllianceHallForDeposite(_location, out hallEssentialInfo);
        }

    }
}
