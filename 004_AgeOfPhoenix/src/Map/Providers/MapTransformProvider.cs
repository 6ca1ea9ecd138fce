/*
 * Builds the scene hierarchy that map objects live in. The constructor creates a "Map" root with a
 * fixed set of child containers, and the properties expose them. The AddTo helpers reparent
 * objects into the cells, marches, march lines, pool or GUI pool containers. The root survives
 * scene loads and is destroyed only through an action on the game context's lifetime. Dispose does
 * nothing, so teardown depends on that lifetime ending.
 */
using System;
using UnityEngine;

namespace Map.Providers
{
    public class MapTransformProvider : IDisposable
    {
        /// <summary>
        /// Each field is set once in the constructor, and its property is a read-only view of it.
        /// </summary>
        private readonly Transform _rootTransform;
        public Transform RootTransform => _rootTransform;
        private readonly Transform _cellTransform;
        public Transform CellTransform => _cellTransform;
        private readonly Transform _poolTransform;
        public Transform PoolTransform => _poolTransform;
        private readonly Transform _marchTransform;
        public Transform MarchTransform => _marchTransform;
        private readonly Transform _marchLineTransform;
        public Transform MarchLineTransform => _marchLineTransform;
        private readonly Transform _guiPoolTransform;
        public Transform GuiPoolTransform => _guiPoolTransform;
        private readonly Transform _decorTransform;
        public Transform DecorTransform => _decorTransform;
        private readonly Transform _bookmarkTransform;
        public Transform BookmarkTransform => _bookmarkTransform;
        private readonly Transform _backgrounudTransform;
        public Transform BackgruoundsTransform => _backgrounudTransform;
        private readonly Transform _skyTransform;
        public Transform SkyTransform => _skyTransform;
        private readonly Transform _snowTransform;
        public Transform SnowTransform => _snowTransform;
        private readonly Transform _rayTransform;
        public Transform RayTransform => _rayTransform;
        private readonly Transform _windTransform;
        public Transform WindTransform => _windTransform;
        private readonly Transform _tornadoTransform;
        public Transform TornadoTransform => _tornadoTransform;
        private readonly Transform _allianceHallRegionTransform;
        public Transform AllianceHallRegionTransform => _allianceHallRegionTransform;
        private readonly Transform _elementsTransform;
        public Transform ElementsTransform => _elementsTransform;
        private readonly Transform _shootbackTransform;
        public Transform ShootBackTransform => _shootbackTransform;

        public MapTransformProvider(GameContextProvider contextGameProvider)
        {
            // The root has no parent and is created in the active scene until DontDestroyOnLoad
            // moves it.
            _rootTransform = new GameObject("Map").transform;

            _cellTransform = new GameObject("Cells").transform;
            // Passing false keeps the child's local position, rotation and scale, so each
            // container sits at the root's origin.
            _cellTransform.SetParent(_rootTransform, false);

            _poolTransform = new GameObject("Pool").transform;
            _poolTransform.SetParent(_rootTransform, false);
            // Because the pool parent is inactive, every pooled object is hidden while parked. The
            // objects' own active flags are left unchanged.
            _poolTransform.gameObject.SetActive(false);

            _marchTransform = new GameObject("Marches").transform;
            _marchTransform.SetParent(_rootTransform, false);

            _marchLineTransform = new GameObject("MarchLines").transform;
            _marchLineTransform.SetParent(_rootTransform, false);

            _decorTransform = new GameObject("Decor").transform;
            _decorTransform.SetParent(_rootTransform, false);

            _bookmarkTransform = new GameObject("Bookmark").transform;
            _bookmarkTransform.SetParent(_rootTransform, false);

            _backgrounudTransform = new GameObject("Backgrounds").transform;
            // The offset is set before parenting. SetParent with false keeps local values, so
            // backgrounds stay 0.01 below the other layers on Y, relative to the root.
            _backgrounudTransform.localPosition = new Vector3(0, -0.01f, 0);
            _backgrounudTransform.SetParent(_rootTransform, false);

            _skyTransform = new GameObject("Sky").transform;
            _skyTransform.SetParent(_rootTransform, false);

            _snowTransform = new GameObject("Snow").transform;
            _snowTransform.SetParent(_rootTransform, false);

            _rayTransform = new GameObject("Ray").transform;
            _rayTransform.SetParent(_rootTransform, false);

            _windTransform = new GameObject("Wind").transform;
            _windTransform.SetParent(_rootTransform, false);

            _tornadoTransform = new GameObject("Tornado").transform;
            _tornadoTransform.SetParent(_rootTransform, false);

            _allianceHallRegionTransform = new GameObject("AllianceHallRegion").transform;
            _allianceHallRegionTransform.SetParent(_rootTransform, false);

            _elementsTransform = new GameObject("ElementsTransform").transform;
            _elementsTransform.SetParent(_rootTransform, false);

            _shootbackTransform = new GameObject("Shootback").transform;
            _shootbackTransform.SetParent(_rootTransform, false);

            // AddComponent<RectTransform> replaces the object's plain Transform. The RectTransform
            // it returns is stored in a Transform field.
            _guiPoolTransform = new GameObject("GUIPool").AddComponent<RectTransform>();
            _guiPoolTransform.SetParent(_rootTransform, false);
            // A disabled Canvas draws nothing, so UI elements parked in the GUI pool stay
            // invisible without being deactivated.
            var canvas = _guiPoolTransform.gameObject.AddComponent<Canvas>();
            canvas.enabled = false;

            // Called on the root game object, which carries every container with it across scene
            // loads.
            UnityEngine.Object.DontDestroyOnLoad(_rootTransform.gameObject);

            // Destroying the root also destroys all containers and anything still parented under
            // them when the lifetime ends.
            contextGameProvider.Lifetime.AddAction(() =>
            {
              UnityEngine.Object.Destroy(_rootTransform.gameObject);
            });
        }

        /// <summary>
        /// Each AddTo helper passes false to SetParent, so the object keeps its local transform
        /// values relative to the new parent rather than its world placement.
        /// </summary>
        public void AddToRoot(GameObject go)
        {
            go.transform.SetParent(_rootTransform, false);
        }

        public void AddToCell(GameObject go)
        {
            go.transform.SetParent(_cellTransform, false);
        }

        public void AddToMarch(GameObject go)
        {
            go.transform.SetParent(_marchTransform, false);
        }

        public void AddToMarchLine(GameObject go)
        {
            go.transform.SetParent(_marchLineTransform, false);
        }

        /// <summary>
        /// Parking an object here hides it, because the pool container is inactive.
        /// </summary>
        public void AddToPool(GameObject go)
        {
            go.transform.SetParent(_poolTransform, false);
        }

        public void AddToPool(Transform transform)
        {
            transform.SetParent(_poolTransform, false);
        }

        /// <summary>
        /// Parked UI is not drawn, because the GUI pool canvas is disabled.
        /// </summary>
        public void AddToGuiPool(Transform transform)
        {
            transform.SetParent(_guiPoolTransform, false);
        }

        /// <summary>
        /// Empty. Cleanup comes from the lifetime action registered in the constructor.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
