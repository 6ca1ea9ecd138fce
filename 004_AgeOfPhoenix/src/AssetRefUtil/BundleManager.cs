using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace AssetRefUtil
{
    /// <summary>
    /// The asset bundles shipped in the streaming assets' Bundles folder, by file name: the start
    /// and the scenes load them before using their assets. A scene's bundle is named after the
    /// scene in lower case ("scene_login"). A bundle that is not shipped is skipped.
    /// </summary>
    public static class BundleManager
    {
        private const string BundlesFolder = "Bundles";

        private static readonly List<string> _names = new List<string>();
        private static readonly Dictionary<string, AssetBundle> _bundles = new Dictionary<string, AssetBundle>();

        private static string Root
        {
            get { return Path.Combine(Application.streamingAssetsPath, BundlesFolder); }
        }

        /// <summary>
        /// Lists the shipped bundles; their build side files (.manifest, .meta) are not bundles.
        /// </summary>
        public static IEnumerator Init()
        {
            _names.Clear();
            if (Directory.Exists(Root))
            {
                foreach (string file in Directory.GetFiles(Root))
                {
                    if (file.EndsWith(".manifest") || file.EndsWith(".meta"))
                        continue;
                    _names.Add(Path.GetFileName(file));
                }
            }
            yield break;
        }

        public static IEnumerator LoadBundleAsync(string bundleName)
        {
            if (!_names.Contains(bundleName) || _bundles.ContainsKey(bundleName))
                yield break;

            var www = new WWW(new Uri(Path.Combine(Root, bundleName)).AbsoluteUri);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogWarning(string.Format("BundleManager {0}: {1}", bundleName, www.error));
            }
            else if (!_bundles.ContainsKey(bundleName))
            {
                _bundles[bundleName] = www.assetBundle;
            }
            www.Dispose();
        }

        /// <summary>
        /// Opens every shipped bundle, reporting the share done after each.
        /// </summary>
        public static IEnumerator LoadAllBundleHeadersAsync(Action<float> progress)
        {
            var names = new List<string>(_names);
            for (int i = 0; i < names.Count; i++)
            {
                yield return LoadBundleAsync(names[i]);
                progress((i + 1f) / names.Count);
            }
            if (names.Count == 0)
                progress(1f);
        }

        /// <summary>
        /// Opens the scene's bundle at once, so the scene can be loaded right after.
        /// </summary>
        public static void LoadSceneBundle(string sceneName)
        {
            string bundleName = sceneName.ToLowerInvariant();
            if (_names.Contains(bundleName) && !_bundles.ContainsKey(bundleName))
            {
                _bundles[bundleName] = AssetBundle.LoadFromFile(Path.Combine(Root, bundleName));
            }
        }
    }
}
