/*
 * Asset holding an atlas texture and its sprites; the context menu item sorts Sprites in place by
 * name with culture-aware string comparison.
 */
using System;
using UnityEngine;

namespace UnityEngine
{
    public class AsyncTextureAtlasSettings : ScriptableObject
    {
        public Texture2D Texture2D;
        public Sprite[] Sprites;
        public bool DonNotUnload;

        [ContextMenu("Sort Sprites")]
        private void SortSprites()
        {
            Array.Sort(Sprites, (item1, item2) => item1.name.CompareTo(item2.name));
        }
    }
}
