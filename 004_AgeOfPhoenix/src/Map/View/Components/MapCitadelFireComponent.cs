/*
 * Shows a random subset of fire objects for a given fire level. SetFireLevel first hides the fires
 * it showed before. It then takes the first configured entry with that Level and activates up to
 * Count of its objects, chosen at random. Disabling the component hides them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Map.View.Components
{
    public class MapCitadelFireComponent : MonoBehaviour
    {
        [Serializable]
        public class Fire
        {
            [Range(0, 2)]
            public int Level;
            public int Count;
            public GameObject[] Fires;
        }

        [SerializeField]
        private Fire[] _fires;

        /// <summary>
        /// One random generator is shared by every instance.
        /// </summary>
        private static readonly System.Random Random = new System.Random();
        /// <summary>
        /// Holds the fires activated by the last SetFireLevel, so that Clear deactivates exactly
        /// those.
        /// </summary>
        private readonly List<GameObject> _current = new List<GameObject>();

        public void SetFireLevel(int level)
        {
            Clear();
            var item = _fires.FirstOrDefault(f => f.Level == level);
            // When no entry matches the level, nothing is shown after Clear.
            if (item != null)
            {
                // Count is capped by the number of objects; for example, Count 5 with 3 objects
                // activates 3.
                var count = Mathf.Min(item.Count, item.Fires.Length);
                if (count > 0)
                {
                    if (item.Fires.Length > 1)
                    {
                        var list = ListPool<GameObject>.Pop(item.Fires);
                        // Fisher–Yates shuffle: each index i, from the end down, swaps with a
                        // random index in 0..i.
                        for (var i = list.Count; i-- > 0;)
                        {
                            var temp = list[i];
                            var j = Random.Next(i + 1);
                            list[i] = list[j];
                            list[j] = temp;
                        }

                        // Activates the first count entries of the shuffled list; with count 2, it
                        // takes list[1] and then list[0].
                        for (; count-- > 0;)
                        {
                            var fire = list[count];
                            _current.Add(fire);
                            fire.SetActive(true);
                        }
                        // The pooled list goes back to ListPool after use.
                        ListPool.Push(list);
                    }
                    else if (item.Fires.Length == 1)
                    {
                        // A single object needs no shuffle, and count is at least 1 here.
                        var go = item.Fires[0];
                        _current.Add(go);
                        go.SetActive(true);
                    }
                }
            }
        }

        public void Clear()
        {
            if (_current.Count == 0) return;
            foreach (var f in _current)
            {
                f.SetActive(false);
            }
            _current.Clear();
        }

        private void OnDisable()
        {
            Clear();
        }
    }
}
