// Stand-in for UnityEngine.SceneManagement.SceneManager (Unity 5.5/5.6). No scene files ship: the start program
// registers, per scene name, a builder that creates the scene's root objects in code (RegisterBuilder; the order of
// registration gives the build index). LoadScene runs that builder at the start of the next frame, as the engine loads
// a scene in the next frame; Single mode first destroys the objects of the other scenes except DontDestroyOnLoad ones.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// How LoadScene treats the scenes already loaded.
    /// </summary>
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    /// <summary>
    /// Loads and unloads scenes by running the builders the start program registered.
    /// </summary>
    public class SceneManager
    {
        private static readonly List<KeyValuePair<string, Action>> _builders = new List<KeyValuePair<string, Action>>();
        private static readonly List<SceneData> _loaded = new List<SceneData>();
        private static readonly List<KeyValuePair<int, LoadSceneMode>> _pendingLoads = new List<KeyValuePair<int, LoadSceneMode>>();
        private static readonly SceneData _dontDestroyOnLoad = new SceneData("DontDestroyOnLoad");
        /// <summary>
        /// Where registered prefabs sit: no scene of the game's.
        /// </summary>
        internal static readonly SceneData AssetScene = new SceneData(string.Empty);
        private static SceneData _active;
        private static SceneData _building;

        /// <summary>
        /// Raised once a scene's objects are built and awake, before their Start.
        /// </summary>
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>
        /// Registers the builder of a scene; scenes get build indices in the order they are registered.
        /// </summary>
        public static void RegisterBuilder(string sceneName, Action builder)
        {
            _builders.Add(new KeyValuePair<string, Action>(sceneName, builder));
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            int index = _builders.FindIndex(entry => entry.Key == sceneName);
            if (index < 0)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            LoadScene(index, mode);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            LoadScene(sceneBuildIndex, LoadSceneMode.Single);
        }

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= _builders.Count)
            {
                Debug.LogError("Cannot load scene: Invalid scene index " + sceneBuildIndex + ".");
                return;
            }
            _pendingLoads.Add(new KeyValuePair<int, LoadSceneMode>(sceneBuildIndex, mode));
        }

        /// <summary>
        /// Destroys the scene's objects at once and forgets it (the 5.x synchronous unload).
        /// </summary>
        public static bool UnloadScene(Scene scene)
        {
            SceneData data = scene.Data;
            if (data == null || !_loaded.Contains(data))
            {
                return false;
            }
            Unload(data);
            return true;
        }

        public static Scene GetSceneByName(string name)
        {
            return new Scene(_loaded.Find(data => data.Name == name));
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (scene.Data == null || !_loaded.Contains(scene.Data))
            {
                return false;
            }
            _active = scene.Data;
            return true;
        }

        /// <summary>
        /// The scene new objects go into: the one being built, else the active one.
        /// </summary>
        internal static SceneData TargetSceneForNewObjects()
        {
            return _building ?? Active();
        }

        internal static void MoveToDontDestroyOnLoad(GameObject root)
        {
            if (root.transform.parent != null)
            {
                Debug.LogWarning("DontDestroyOnLoad only work for root GameObjects or components on root GameObjects.");
                return;
            }
            root.transform.DetachFromParent();
            _dontDestroyOnLoad.AddRoot(root.transform);
        }

        /// <summary>
        /// Forgets the loaded scenes and the loads asked for (EngineLoop.EndRun calls it once their objects are gone).
        /// </summary>
        internal static void Clear()
        {
            _loaded.Clear();
            _pendingLoads.Clear();
            _active = null;
        }

        /// <summary>
        /// Runs the loads asked for since the last frame (EngineLoop.Step calls it first).
        /// </summary>
        internal static void LoadPendingScenes()
        {
            while (_pendingLoads.Count > 0)
            {
                KeyValuePair<int, LoadSceneMode> request = _pendingLoads[0];
                _pendingLoads.RemoveAt(0);
                Load(request.Key, request.Value);
            }
        }

        private static SceneData Active()
        {
            if (_active == null)
            {
                // The engine always has a scene open; before the first load it is an empty, unnamed one.
                _active = new SceneData(string.Empty);
                _loaded.Add(_active);
            }
            return _active;
        }

        private static void Load(int buildIndex, LoadSceneMode mode)
        {
            KeyValuePair<string, Action> entry = _builders[buildIndex];
            if (mode == LoadSceneMode.Single)
            {
                foreach (SceneData old in _loaded.ToArray())
                {
                    Unload(old);
                }
            }
            SceneData scene = new SceneData(entry.Key);
            _loaded.Add(scene);
            if (mode == LoadSceneMode.Single)
            {
                _active = scene;
            }
            SceneData outer = _building;
            _building = scene;
            EngineLoop.BeginDefer();
            try
            {
                entry.Value();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            finally
            {
                _building = outer;
                EngineLoop.EndDefer();
            }
            if (sceneLoaded != null)
            {
                sceneLoaded(new Scene(scene), mode);
            }
        }

        private static void Unload(SceneData scene)
        {
            foreach (Transform root in scene.Roots.ToArray())
            {
                Object.DestroyNow(root.gameObject);
            }
            _loaded.Remove(scene);
            if (_active == scene)
            {
                _active = _loaded.Count > 0 ? _loaded[0] : null;
            }
        }
    }
}
