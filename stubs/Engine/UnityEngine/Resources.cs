// Stand-in for UnityEngine.Resources, ResourceRequest, TextAsset, AssetBundle and AssetBundleRequest (Unity 5.5/5.6
// engine core). No asset ships: a load finds what the start program registered under that path (Resources.Register),
// else what the start program's Fallback makes (and registers) for the path, else a blank placeholder for a Sprite
// or Texture2D, else null. Asynchronous loads are done at once.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Loads assets by path from the registry the start program fills.
    /// </summary>
    public sealed class Resources
    {
        private static readonly Dictionary<string, Object> _assets = new Dictionary<string, Object>();

        /// <summary>
        /// Makes and registers the asset for a path nobody registered (null if it has none).
        /// </summary>
        public static Func<string, Object> Fallback;

        /// <summary>
        /// Makes an asset loadable under a path, as if loaded (OnAfterDeserialize is called). A GameObject becomes a prefab: it leaves its scene and gets no messages
        /// (register it inside a scene builder, before it has woken, so it never does).
        /// </summary>
        public static void Register(string path, Object asset)
        {
            _assets[path] = asset;
            ISerializationCallbackReceiver receiver = asset as ISerializationCallbackReceiver;
            if (receiver != null)
            {
                receiver.OnAfterDeserialize();
            }
            GameObject prefab = asset as GameObject;
            if (prefab != null)
            {
                prefab.MakeAsset();
            }
        }

        public static Object Load(string path)
        {
            return Find(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Find(path, typeof(T));
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            return new ResourceRequest(Find(path, typeof(T)));
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }

        internal static Object Find(string path, Type type)
        {
            Object asset;
            if (!_assets.TryGetValue(path, out asset) && Fallback != null)
            {
                asset = Fallback(path);
            }
            if (asset != null && type.IsInstanceOfType(asset))
            {
                return asset;
            }
            if (type == typeof(Sprite))
            {
                return Sprite.Placeholder(path);
            }
            if (type == typeof(Texture2D) || type == typeof(Texture))
            {
                return new Texture2D(4, 4) { name = path };
            }
            return null;
        }
    }

    /// <summary>
    /// An asynchronous Resources load; done at once.
    /// </summary>
    public class ResourceRequest : AsyncOperation
    {
        private readonly Object _asset;

        internal ResourceRequest(Object asset)
        {
            _asset = asset;
        }

        public Object asset
        {
            get { return _asset; }
        }
    }

    /// <summary>
    /// Text or bytes of a file asset.
    /// </summary>
    public class TextAsset : Object
    {
        private readonly byte[] _bytes;

        public TextAsset(byte[] bytes)
        {
            _bytes = bytes ?? new byte[0];
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(_bytes); }
        }

        public byte[] bytes
        {
            get { return _bytes; }
        }
    }

    /// <summary>
    /// A bundle of assets; its loads look in the Resources registry by asset name.
    /// </summary>
    public class AssetBundle : Object
    {
        /// <summary>
        /// A bundle file that exists opens; its assets are the registered ones, as with Resources.
        /// </summary>
        public static AssetBundle LoadFromFile(string path)
        {
            return System.IO.File.Exists(path) ? new AssetBundle() : null;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object
        {
            return LoadAssetAsync(name, typeof(T));
        }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            return new AssetBundleRequest(Resources.Find(name, type));
        }
    }

    /// <summary>
    /// An asynchronous AssetBundle load; done at once.
    /// </summary>
    public class AssetBundleRequest : AsyncOperation
    {
        private readonly Object _asset;

        internal AssetBundleRequest(Object asset)
        {
            _asset = asset;
        }

        public Object asset
        {
            get { return _asset; }
        }
    }
}
