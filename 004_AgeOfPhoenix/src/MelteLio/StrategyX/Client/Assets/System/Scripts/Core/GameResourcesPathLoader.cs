/*
 * Finds and loads the bundle manifest, then builds a provider that maps each resource to its
 * bundle URL. Outside debug builds it first looks for a manifest in Resources and, if found,
 * finishes at once inside the constructor. Otherwise, in debug builds or when none is bundled, it
 * downloads the manifest in a coroutine and finishes later. Either way Result and Loaded are set
 * before the loaded signal fires. SubscribeOnLoaded serves listeners that arrive after loading as
 * well as before.
 */
using AsyncBundles;
using BundleManifests.Serializations;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Core;
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using UnityTools.Threading;
using Utils;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core
{
    public class GameResourcesPathLoader
    {
        private readonly Lifetime _lifetime;
        private readonly IDispatcher _dispatcher;
        private readonly Signal _onLoaded;
        private IBundleResourceProvider _result;
        private bool _loaded;

		private string _cloud_url_root = @"https://storage.example/release_bundles/Bundles/";
		private string _cloud_url_dev = @"https://storage.example/dev_bundles/Bundles/";
		private string _cloud_url_manifest = @"https://storage.example/dev_bundles/";

        public GameResourcesPathLoader(Lifetime lifetime, IDispatcher dispatcher)
        {
            _lifetime = lifetime;
            _dispatcher = dispatcher;
            _onLoaded = new Signal(lifetime);

            // Debug builds always take the download path; release builds fall back to it only when
            // InitForGame finds no embedded manifest.
            if (!AgeOfPhoenix.Client.Assets.System.Core.Game.IsDebug && InitForGame())
                return;

			InitForDev();            
        }

        private bool InitForGame()
        {
            var subPath = GetBundlesSubUrl();
            // With the fixed platform path this becomes "bundles/android/etc/manifest_binary",
            // loaded from Resources without an extension.
            var containerFileName = string.Format("bundles/{0}/manifest_binary", subPath);

            var cloud_url = _cloud_url_root;
            var bundlesUrl = Path.Combine(cloud_url, subPath);
            var useShortName = false;
            
            Debug.Log ("GameResourcesPathLoader => InitForGame  manifest = " + containerFileName);

            var xmlFile = Resources.Load<TextAsset>(containerFileName);
            if (xmlFile == null)
                return false;

            var container = BundleManifestSerializer.Deserialize (xmlFile.bytes);
            _result = new BundleResourceProvider(container, (resource) =>  {
                return useShortName ? CombinePath(bundlesUrl, resource.Bundle) : BundleResourceProvider.DefaultFormat(bundlesUrl, resource);
            });
            
            _loaded = true;
            // This fires during the constructor, before anyone can subscribe, so later subscribers
            // rely on the _loaded check in SubscribeOnLoaded.
            _onLoaded.Fire();

            if (AgeOfPhoenix.Client.Assets.System.Core.Game.IsDebug)
            {
                Debug.Log("GameResourcesPathLoader => InitForGame  manifest = " + containerFileName);
            }
            return true;
        }

		private void InitForDev(){
			var subPath = GetBundlesSubUrl();
			var bundlesUrl = CombinePath(_cloud_url_dev, subPath);

			var bundleRoot = Resources.Load<TextAsset>("bundlesroot");

			// An optional text asset adds one folder level: content "abc" with a trailing newline
			// becomes "abc/", giving a manifest at the manifest base URL followed by
			// "abc/android/etc/manifest_binary.bytes".
			var bundlesRootPath = bundleRoot == null ? string.Empty : bundleRoot.text.Trim() + "/";
			var manifestPath = _cloud_url_manifest + bundlesRootPath + subPath + "/manifest_binary.bytes";

			if (AgeOfPhoenix.Client.Assets.System.Core.Game.IsDebug)
			{
				Debug.Log ("GameResourcesPathLoader => InitForDev  manifest = " + manifestPath);
			}
			AgeOfPhoenix.Client.Assets.System.Core.Game.CoroutineProvider.StartCoroutine(LoadManifest(manifestPath, (b, bytes) => 
			{
				// On a failed download the error is logged and nothing else happens: Loaded stays
				// false and no listener is ever called.
				if (!b)
				{
					Debug.LogError("GameResourcesPathLoader => InitForDev  manifest load failed = " + manifestPath);
					return;
				}
				var container = BundleManifestSerializer.Deserialize(bytes);
				_result = new BundleResourceProvider(container, (resource) =>
					{
						return BundleResourceProvider.DefaultFormat(bundlesUrl, resource);
					}
				);
				_loaded = true;
				_onLoaded.Fire();
			}));
		}

		/// <summary>
		/// Waits for the download to finish, reports success when the error text is empty, and
		/// disposes the request even if the callback throws.
		/// </summary>
		private IEnumerator LoadManifest(string url, Action<bool, byte[]> callback)
		{
			var www = new WWW(url);
			yield return www;

			try
			{
				callback(string.IsNullOrEmpty(www.error), www.bytes);
			}
			finally
			{
				www.Dispose();
			}
		}

        private string GetBundlesSubUrl()
        {
			return "android/" + GetTextureSupportedFormat();
        }
        
        private string GetTextureSupportedFormat() 
        {
			return "etc";
        }

        public IBundleResourceProvider Result { get { return _result; } }
        public bool Loaded { get { return _loaded; } }

        public void SubscribeOnLoaded(Lifetime lifetime, Action listener)
        {
            // Runs the listener at once if loading is done, so no listener misses the signal.
            if (_loaded) listener();
            else _onLoaded.Subscribe(lifetime, listener);
        }



        /// <summary>
        /// Folds the parts together with Path.Combine starting from an empty string, which just
        /// yields the first part; CombinePath(base, "android/etc") therefore equals
        /// Path.Combine(base, "android/etc").
        /// </summary>
        private string CombinePath(params string[] path)
        {
            string result = string.Empty;
            foreach (var item in path)
            {
                result = Path.Combine(result, item);
            }
            return result;
        }
    }
}
