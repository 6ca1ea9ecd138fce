/*
 * Assigns a prefab to the sibling AsyncPrefabInstance by a serialized name, resolving it through
 * the game's resource provider in Awake; nothing is resolved in edit mode, and if the inspector
 * field is empty the component on the same object is used.
 */
using UnityEngine;

namespace UnityEngine
{
    [RequireComponent(typeof(AsyncPrefabInstance))]
    [ExecuteInEditMode]
    public class AsyncPrefabInstanceName : MonoBehaviour
    {
        [SerializeField] private string _prefabName;
        [SerializeField] private AsyncPrefabInstance _prefabInstance;

        public string PrefabName { get { return _prefabName; } }
        public AsyncPrefabInstance PrefabInstance { get { return _prefabInstance; } }

        private void Awake()
        {
            if(Application.isPlaying) 
            {
                if(_prefabInstance == null) {
                    _prefabInstance = GetComponent<AsyncPrefabInstance>();
                }
                if(_prefabInstance != null) {
                    _prefabInstance.Prefab = AgeOfPhoenix.Client.Assets.System.Core.Game.ResourceProvider.GetPrefab(_prefabName);
                }
            }
        }
    }
}
