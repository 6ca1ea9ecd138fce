/*
 * Runs the map camera view. It exposes camera, zoom and canvas controls, converts between map
 * points and camera positions, and turns camera motion and clicks into signals. Awake builds the
 * signals on one lifetime and adds a selection pulse bound to the grid materials. It also creates
 * a CameraTarget child under the camera and hooks the input click handler for that lifetime. Each
 * LateUpdate compares zoom and map position with earlier frames to fire zoom, start-move, move and
 * stop-move signals. It fades the grid in while the camera moves and out once it is still.
 * OnDestroy terminates the lifetime.
 */
using System;
using BitBenderGames;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Map.Utils;
using Map.View.Components;
using UnityEngine;
using Utils;

namespace Map.View
{
    public class MapViewPrefab : MonoBehaviour
    {
        /// <summary>
        /// Maximum ray length, in world units, for every raycast against the map collider; hits
        /// farther away count as misses.
        /// </summary>
        public const float RaycastDistance = 1000.0f;

        [Header("Require")] 
        [SerializeField] private Camera _camera;
        [SerializeField] private Collider _collider;
        [SerializeField] private MobileTouchCamera _touchCamera;
        [SerializeField] private TouchInputController _inputController;
        [SerializeField] private MobileCameraAngle _cameraAngle;
        [SerializeField] private Transform _targetTransform;
        [SerializeField] private MapSelectCellComponent _selectCell;
        [SerializeField] private Canvas _canvas;
        [SerializeField] private MapBackgroundCellPrefab[] _backgroundCellPrefabs;

        [Header("Grid")]
        [SerializeField] private MeshRenderer _gridRenderer;
        [SerializeField] private MapGridShaderComponent _gridShader;
        [SerializeField] private Material[] _gridMaterials;

        [Header("AllianceHallBonusKindMaterials")]
        public Material TroopsTrainingBonusKind;
        public Material BuildingBonusKind;
        public Material ResearchBonusKind;
        public Material MiningSpeedBonusKind;

        [Header("Optional")]
        [SerializeField] private Transform _backgroundTransform;

        /// <summary>
        /// Map position from CameraPosition at the last detected change; each LateUpdate compares
        /// against it to detect motion.
        /// </summary>
        private Vector2 _lastCameraPosition;

        /// <summary>
        /// Position sent with the last zoom signal, as (x, 0, y) of CameraPosition.
        /// </summary>
        private Vector3 _lastCameraTransform;

        /// <summary>
        /// Zoom at the last zoom signal; a change of more than 0.0001 fires again.
        /// </summary>
        private float _lastCameraZoom;
        /// <summary>
        /// Frame number of the last frame in which the camera position changed. It separates a new
        /// move from a continuing one and finds the first still frame.
        /// </summary>
        private int _lastFrame;

        /// <summary>
        /// Last computed viewport corners; they are valid only while _cacheValid is true.
        /// </summary>
        private WorldViewport _cache;

        /// <summary>
        /// Set only when all four corner rays hit. MoveTo, zoom and position changes, and
        /// SetCellSize clear it.
        /// </summary>
        private bool _cacheValid;

        /// <summary>
        /// True from a start-move signal until the matching stop-move signal.
        /// </summary>
        private bool _isMoving;

        private LifetimeDefinition _lifetime;
        private Signal<Vector3> _onStartMove;
        private Signal<Vector3> _onStopMove;
        private Signal<Vector3> _onMove;
        private Signal<Vector3> _onZoom;
        private Signal<Vector3> _onClick;
        private Signal _onFadeIn;
        private Signal _onFadeOut;
        private Signal _onLateUpdate;
        /// <summary>
        /// Added in Awake; Select forwards to it.
        /// </summary>
        private MapViewSelectComponent _selectedComponent;
        /// <summary>
        /// Child of the camera, created in Awake. Each LateUpdate moves it to the point where the
        /// screen center hits the map.
        /// </summary>
        private Transform _cameraTargetTransform;

        /// <summary>
        /// Each Subscribe method keeps its listener until the given lifetime ends. Awake must have
        /// run first, because the signals are created there.
        /// </summary>
        public void SubscribeOnStartMove(Lifetime lifetime, Action<Vector3> listener)
        {
            _onStartMove.Subscribe(lifetime, listener);
        }

        public void SubscribeOnStopMove(Lifetime lifetime, Action<Vector3> listener)
        {
            _onStopMove.Subscribe(lifetime, listener);
        }

        public void SubscribeOnClick(Lifetime lifetime, Action<Vector3> listener)
        {
            _onClick.Subscribe(lifetime, listener);
        }

        public void SubscribeOnMove(Lifetime lifetime, Action<Vector3> listener)
        {
            _onMove.Subscribe(lifetime, listener);
        }

        public void SubscribeOnZoom(Lifetime lifetime, Action<Vector3> listener)
        {
            _onZoom.Subscribe(lifetime, listener);
        }

        public void SubscribeOnFadeIn(Lifetime lifetime, Action listener)
        {
            _onFadeIn.Subscribe(lifetime, listener);
        }

        public void SubscribeOnFadeOut(Lifetime lifetime, Action listener)
        {
            _onFadeOut.Subscribe(lifetime, listener);
        }

        public void SubscribeOnLateUpdate(Lifetime lifetime, Action listener)
        {
            _onLateUpdate.Subscribe(lifetime, listener);
        }

        public MobileTouchCamera TouchCamera
        {
            get
            {
                return _touchCamera;
            }
        }

        public Canvas Canvas
        {
            get
            {
                return _canvas;
            }
        }

        public MapBackgroundCellPrefab[] BackgroundPrefabs
        {
            get
            {
                return _backgroundCellPrefabs;
            }
        }

        public Material[] GridMaterials
        {
            get
            {
                return _gridMaterials;
            }
        }
        
        public bool EnableCamera
        {
            get
            {
                return _camera.enabled;
            }
            set
            {
                _camera.enabled = value;
            }
        }

        public bool EnableCanvas
        {
            get
            {
                return _canvas.enabled;
            }
            set
            {
                _canvas.enabled = value;
            }
        }

        /// <summary>
        /// Inverted view of the touch camera's input flag: true means touch input is off.
        /// </summary>
        public bool LockCamera
        {
            get
            {
                return !_touchCamera.IsEnableInput;
            }
            set
            {
                _touchCamera.IsEnableInput = !value;
            }
        }

        /// <summary>
        /// Pulses the grid materials' selection vector at the point; a new call restarts the pulse
        /// from zero.
        /// </summary>
        public void Select(Vector3 worldPosition, float duration = 0.2f)
        {
            _selectedComponent.Animate(worldPosition, duration);
        }

        /// <summary>
        /// Projects the point into the given camera's viewport. z &gt; 0 keeps only points in front
        /// of the camera, and x and y within [0, 1] keep them on screen. For example, (0.5, 0.5,
        /// 10) is inside, while (1.2, 0.5, 10) and (0.5, 0.5, -3) are not.
        /// </summary>
        public bool InViewport(Vector3 worldPosition, Camera viewCamera)
        {
            var pos = viewCamera.WorldToViewportPoint(worldPosition);
            return pos.z > 0 && pos.x >= 0 && pos.x <= 1 && pos.y >= 0 && pos.y <= 1;
        }

        /// <summary>
        /// Converts the map point to a camera position with GetCameraView and invalidates the
        /// viewport cache. This overload passes false, while MoveToImmediately passes true.
        /// </summary>
        public void MoveTo(Vector3 position)
        {
            _cacheValid = false;
            _touchCamera.MoveTo(GetCameraView(position), false);
        }

        public void MoveTo(Vector3 position, float time)
        {
            _cacheValid = false;
            _touchCamera.MoveTo(GetCameraView(position), time);
        }

        /// <summary>
        /// After the move it updates the camera angle and stores the new position as last seen. The
        /// next LateUpdate then sees no change and fires no start-move for the jump.
        /// </summary>
        public void MoveToImmediately(Vector3 position)
        {
            _cacheValid = false;
            _touchCamera.MoveTo(GetCameraView(position), true);
            _cameraAngle.Update();
            _lastCameraPosition = CameraPosition;
        }
        
        /// <summary>
        /// Returns the camera local position that brings the given map point into view, keeping the
        /// current height. An orthographic camera sits straight over x and z. A perspective camera
        /// is pulled back along z by height × tan(90° − pitch). For example, pitch 60° and height
        /// 10 give 10·tan 30° ≈ 5.77, so z = world.z − 5.77.
        /// </summary>
        public Vector3 GetCameraView(Vector3 world)
        {
            var pos = _touchCamera.Transform.localPosition;
            if (_touchCamera.Cam.orthographic)
            {
                pos.x = world.x;
                pos.z = world.z;
            }
            else
            {
                var angle = Math.Abs(Mathf.Deg2Rad * (90.0f - _touchCamera.Transform.eulerAngles.x));
                var y = _touchCamera.Transform.position.y;
                var dz = y * Mathf.Tan(angle);

                pos.x = world.x;
                pos.z = world.z - dz;
            }

            return pos;
        }

        /// <summary>
        /// Screen corners projected onto the map collider. The result stays cached until something
        /// invalidates it. If any corner ray misses, for instance when the view reaches past the
        /// collider, WorldViewport.Empty is returned and nothing is cached, so the rays are cast
        /// again on the next read.
        /// </summary>
        public WorldViewport WorldViewport
        {
            get
            {
                if (_cacheValid)
                {
                    return _cache;
                }

                var topLeftRay = _camera.ViewportPointToRay(new Vector3(0.0f, 1.0f));
                var topRightRay = _camera.ViewportPointToRay(new Vector3(1.0f, 1.0f));
                var bottomLeftRay = _camera.ViewportPointToRay(new Vector3(0.0f, 0.0f));
                var bottomRightRay = _camera.ViewportPointToRay(new Vector3(1.0f, 0.0f));

                RaycastHit topLeftRayHit;
                var isTopLeftHit = _collider.Raycast(topLeftRay,
                    out topLeftRayHit, RaycastDistance);
                
                RaycastHit topRightRayHit;
                var isTopRightHit = _collider.Raycast(topRightRay,
                    out topRightRayHit, RaycastDistance);
                
                RaycastHit bottomLeftRayHit;
                var isBottomLeftHit = _collider.Raycast(bottomLeftRay,
                    out bottomLeftRayHit, RaycastDistance);
                
                RaycastHit bottomRightRayHit;
                var isBottomRightHit = _collider.Raycast(bottomRightRay,
                    out bottomRightRayHit, RaycastDistance);

                if (isBottomLeftHit && isBottomRightHit && isTopLeftHit && isTopRightHit)
                {
                    _cacheValid = true;
                    return _cache = new WorldViewport
                    {
                        TopLeft = topLeftRayHit.point,
                        TopRight = topRightRayHit.point,
                        BottomLeft = bottomLeftRayHit.point,
                        BottomRight = bottomRightRayHit.point
                    };
                }

                return WorldViewport.Empty;
            }
        }
        
        /// <summary>
        /// Point where the screen center ray hits the map collider, or Vector3.zero when it misses.
        /// </summary>
        public Vector3 CameraCenterView
        {
            get
            {
                var ray = _camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0.0f));
                RaycastHit hit;
                if (_collider.Raycast(ray,
                    out hit, RaycastDistance))
                {
                    return hit.point;
                }
                
                return Vector3.zero;
            }
        }

        public Transform CameraTargetTransform
        {
            get
            {
                return _cameraTargetTransform;
            }
        }

        /// <summary>
        /// The signals are created first, so subscriptions made by other components after Awake
        /// find them ready.
        /// </summary>
        private void Awake()
        {
            _lifetime = Lifetimes.Define(EternalLifetime.Instance, "MapViewPrefab");
            _onStartMove = new Signal<Vector3>(_lifetime.Lifetime);
            _onStopMove = new Signal<Vector3>(_lifetime.Lifetime);
            _onMove = new Signal<Vector3>(_lifetime.Lifetime);
            _onZoom = new Signal<Vector3>(_lifetime.Lifetime);
            _onClick = new Signal<Vector3>(_lifetime.Lifetime);
            _onFadeIn = new Signal(_lifetime.Lifetime);
            _onFadeOut = new Signal(_lifetime.Lifetime);
            _onLateUpdate = new Signal(_lifetime.Lifetime);
            UIUtils.FindAndSet(ref _camera, gameObject);
            UIUtils.FindAndSet(ref _collider, gameObject);
            UIUtils.FindAndSet(ref _touchCamera, gameObject);
            UIUtils.FindAndSet(ref _inputController, gameObject);
            UIUtils.FindAndSet(ref _cameraAngle, gameObject);
            // The selection component is added at runtime and bound to the grid materials; Select
            // pulses through it.
            _selectedComponent = gameObject.AddComponent<MapViewSelectComponent>();
            _selectedComponent.SetMaterials(GridMaterials);

            _targetTransform.gameObject.SetActive(false);

            // Parented without keeping world position; LateUpdate overwrites its world position
            // every frame anyway.
            _cameraTargetTransform = new GameObject("CameraTarget").transform;
            _cameraTargetTransform.SetParent(_camera.transform, false);

            // The bracket attaches the click handler now and detaches it when the lifetime is
            // terminated in OnDestroy.
            _lifetime.Lifetime.AddBracket(() =>
            {
                _inputController.OnInputClick += InputControllerOnOnInputClick;
            }, () =>
            {
                _inputController.OnInputClick -= InputControllerOnOnInputClick;
            });
        }

        private void LateUpdate()
        {
            _cameraTargetTransform.position = CameraCenterView;
            var currentCameraPosition = CameraPosition;

            var currentZoom = _touchCamera.CamZoom;
            // Zoom is checked before position. The 0.0001 tolerance ignores tiny float changes; a
            // real change invalidates the cache and fires the zoom signal.
            if (Math.Abs(currentZoom - _lastCameraZoom) > 0.0001f)
            {
                _lastCameraZoom = currentZoom;
                _cacheValid = false;
                // Fires with _lastCameraTransform, the camera map position at this zoom.
                _lastCameraTransform = new Vector3(currentCameraPosition.x, 0, currentCameraPosition.y);
                _onZoom.Fire(_lastCameraTransform);
            }
            
            if (currentCameraPosition != _lastCameraPosition)
            {
                // A change after at least one still frame starts a new move, and start-move fires
                // with the old position. For example, last change at frame 10 and now frame 15
                // starts a move; last change at frame 14 and now frame 15 continues it.
                if (_lastFrame < Time.frameCount - 1)
                {
                    _onStartMove.Fire(new Vector3(
                        _lastCameraPosition.x, 0, _lastCameraPosition.y
                    ));
                    _isMoving = true;
                }
                
                _lastFrame = Time.frameCount;
                _lastCameraPosition = currentCameraPosition;
                _cacheValid = false;
                
                _onMove.Fire(new Vector3(
                    _lastCameraPosition.x, 0, _lastCameraPosition.y
                ));
                
                // Every moving frame requests the grid fade-in; FadeIn acts and signals only when
                // the grid is not already faded in.
                FadeIn();
            } else if (_lastFrame == Time.frameCount - 1)
            {
                _cacheValid = false;
                _onMove.Fire(new Vector3(
                    _lastCameraPosition.x, 0, _lastCameraPosition.y
                ));
                
                _isMoving = false;
                _onStopMove.Fire(new Vector3(
                    _lastCameraPosition.x, 0, _lastCameraPosition.y
                ));
            }

            // Fades the grid out only when no move, drag or pinch is in progress, so a finger held
            // still on the screen keeps the grid shown.
            if (!_isMoving && _gridShader.IsFadeIn && !_touchCamera.IsDragging && !_touchCamera.IsPinching)
            {
                FadeOut();
            }
            
            // Late-update listeners run after all zoom, move and fade signals of the frame.
            _onLateUpdate.Fire();
        }

        private void OnDestroy()
        {
            // Terminates the lifetime that the signals and the click hook were created on.
            _lifetime.Terminate();
        }
        
        /// <summary>
        /// Turns a screen click into a map point with y set to 0; clicks that miss the collider
        /// fire nothing. The double-click and long-tap flags are not passed on.
        /// </summary>
        private void InputControllerOnOnInputClick(Vector3 clickPosition, bool isDoubleClick, bool isLongTap)
        {
            var ray = _camera.ScreenPointToRay(clickPosition);
            RaycastHit hit;
            if (_collider.Raycast(ray, out hit, RaycastDistance))
            {
                var value = hit.point;
                _onClick.Fire(new Vector3(value.x, 0, value.z));
            }
        }

        /// <summary>
        /// Uses the same ray test as a click but returns the raw hit point, including its y. On a
        /// miss the result is false and the out value is Vector3.zero.
        /// </summary>
        public bool TryGetWorldPositionByCameraPixel(Vector2 cameraPixel, out Vector3 worldPosition)
        {
            var ray = _camera.ScreenPointToRay(cameraPixel);
            RaycastHit hit;
            if (_collider.Raycast(ray, out hit, RaycastDistance))
            {
                worldPosition = hit.point;
                return true;
            }

            worldPosition = Vector3.zero;
            return false;
        }

        /// <returns>Returns where the camera is centered on the map in 2D coordinates, Y is ignored</returns>
        public Vector2 CameraPosition
        {
            get
            {
                var result = new Vector2();
                var position = _touchCamera.Transform.position;
                // Map y is the negated world z. A perspective camera also subtracts the
                // GetCameraView offset, so the result is the map point at the view center. For
                // example, camera z = −20, pitch 60° and height 10 give y = 20 − 5.77 = 14.23.
                if (_touchCamera.Cam.orthographic)
                {
                    result.x = position.x;
                    result.y = -position.z;
                }
                else
                {
                    var angle = Math.Abs(Mathf.Deg2Rad * (90.0f - _touchCamera.Transform.eulerAngles.x));
                    var y = _touchCamera.Transform.position.y;
                    var dz = y * Mathf.Tan(angle);

                    result.x = position.x;
                    result.y = -position.z - dz;
                }

                return result;
            }
        }

        /// <summary>
        /// Changed only inside this class, on start-move and stop-move.
        /// </summary>
        public bool IsMoving { get { return _isMoving; } private set { _isMoving = value; } }
        
        public float MinZoom
        {
            get
            {
                return _touchCamera.CamZoomMin;
            }
            set
            {
                _touchCamera.CamZoomMin = value;
            }
        }

        public float MaxZoom
        {
            get
            {
                return _touchCamera.CamZoomMax;
            }
            set
            {
                _touchCamera.CamZoomMax = value;
            }
        }

        public float Zoom
        {
            get
            {
                return _touchCamera.CamZoom;
            }
            set
            {
                _touchCamera.CamZoom = value;
            }
        }

        public Camera Camera
        {
            get
            {
                return _touchCamera.Cam;
            }
        }

        /// <summary>
        /// Resizes and moves the grid, and the background if set, to cover the map plus margins
        /// from the touch camera boundaries, then matches the texture tiling. Width adds
        /// |BoundaryMin.x| on each side, and height adds |BoundaryMax.y|. For example, a 100×80 map
        /// with min.x −10, max.y 10 and cellSize 1 gives width 120 and height 100. That yields
        /// scale (60, 100, 1), position (25, y, −40) and tiling (60, 100).
        /// </summary>
        public void SetCellSize(MapSize mapSize, float cellSize)
        {
            var min = _touchCamera.BoundaryMin.x;
            var max = _touchCamera.BoundaryMax.y;

            var width = mapSize.Width + Math.Abs(min) * 2;
            var height = mapSize.Height + Math.Abs(max) * 2;

            var gridTransform = _gridRenderer.transform;

            var y = gridTransform.localPosition.y;

            var scale = new Vector3(width / 2 * cellSize, height * cellSize, 1);
            var position = new Vector3(mapSize.Width / 2f * cellSize / 2f, y, -mapSize.Height * cellSize / 2f);

            gridTransform.localScale = scale;
            gridTransform.localPosition = position;

            if (_backgroundTransform)
            {
                _backgroundTransform.localScale = scale;
                _backgroundTransform.localPosition = position;
            }

            // Writes the shared material, so every renderer using it gets the new tiling.
            var materials = _gridRenderer.sharedMaterial;
            materials.mainTextureScale = new Vector2(width / 2, height);

            _cacheValid = false;
        }

        /// <summary>
        /// FadeIn and FadeOut act and fire their signal only on a real state change, so being
        /// called every frame still signals once per change.
        /// </summary>
        public void FadeIn()
        {
            if (!_gridShader.IsFadeIn)
            {
                _gridShader.FadeIn();
                _onFadeIn.Fire();
            }
        }

        public void FadeOut()
        {
            if (_gridShader.IsFadeIn)
            {
                _gridShader.FadeOut();
                _onFadeOut.Fire();
            }
        }
    }
}
