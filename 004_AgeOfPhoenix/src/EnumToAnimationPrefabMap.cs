/*
 * A Unity asset that maps monster kind strings to Spine animation prefabs, filled through its
 * serialized list.
 */
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;

    public class EnumToAnimationPrefabMap : ScriptableObject
    {
        [System.Serializable]
        public class EnumPrefab
        {
            public SkeletonAnimation SpinePrefab;

            public string MonsterKind;
        }
        
        public List<EnumPrefab> prefabs;
    
        /// <summary>
        /// Case-insensitive linear search: the first matching entry wins, so a later duplicate kind
        /// is never returned, and no match gives null.
        /// </summary>
        public SkeletonAnimation GetAnimationPrefab(string kind)
        {
            foreach (EnumPrefab prefabLink in prefabs)
            {
                if (prefabLink.MonsterKind.ToLower() == kind.ToLower())
                {
                    return prefabLink.SpinePrefab;
                }
            }
            return null;
        }

       
    }
