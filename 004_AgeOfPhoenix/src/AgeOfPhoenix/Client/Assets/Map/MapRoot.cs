/*
 * Map scene root that ties loading of the map view to its own enabled state. Enabling schedules a
 * load two frames later. Disabling cancels the coroutine and unloads the view if it is loaded.
 * Destruction clears the global map reference.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using UnityEngine;
namespace AgeOfPhoenix.Client.Assets.Map
{
    /// <summary>
    /// Родительский скрипт префаба для сцены map
    /// </summary>
    public class MapRoot : RootBase
    {
        #region Fields

        private Coroutine _coroutine;

        #endregion

        #region MonoBehaviour Callbacks

        protected override void Awake()
        {
            base.Awake();

            AddChild(this.gameObject);
        }

        private void OnDisable()
        {
            StopLoad();
        }

        private void OnEnable()
        {
            StartLoad();
        }

        #endregion

        #region Methods

        private void StopLoad()
        {
            if (_coroutine != null)
            {
                StopCoroutine(_coroutine);
                _coroutine = null;

                // _coroutine stays set after LoadView finishes, so a later disable still reaches
                // this unload.
                if (Game.State.MapManager.View.Loaded)
                    Game.State.MapManager.View.Unload();
            }
        }

        private void StartLoad()
        {
            // Cancels any earlier run first, so two loads never overlap.
            StopLoad();
            _coroutine = StartCoroutine(LoadView());
        }

        private global::System.Collections.IEnumerator LoadView()
        {
            yield return null;
            yield return null;
            Game.State.MapManager.View.Load();
        }

        private void OnDestroy()
        {
            Game.Internal.Map = null;
        }

        #endregion

    }
}
