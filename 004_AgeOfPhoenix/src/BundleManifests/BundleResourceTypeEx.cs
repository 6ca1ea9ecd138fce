/*
 * Extension that maps a manifest resource type to a System.Type; any enum member not listed in the
 * switch maps to UnityEngine.Object, the base class of Unity assets.
 */
using System;
using UnityEngine;

namespace BundleManifests
{
    public static class BundleResourceTypeEx
    {
        public static Type ToType(this BundleResourceType resourceType)
        {
            switch (resourceType)
            {
                case BundleResourceType.Sprite:
                    return typeof (Sprite);
                case BundleResourceType.AtlasSettings:
                    return typeof(AsyncTextureAtlasSettings);
                case BundleResourceType.AudioClip:
                    return typeof(AudioClip);
                case BundleResourceType.AudioClipCollection:
                    return typeof(AsyncAudioCollection);
                default:
                    return typeof (UnityEngine.Object);
            }
        }
    }
}
