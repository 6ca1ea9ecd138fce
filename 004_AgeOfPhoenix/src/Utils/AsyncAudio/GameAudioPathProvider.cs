/*
 * Maps audio clip names to shared resource paths that resolve against a bundle resource list once
 * it loads. When the loader finishes, a UnityTask walks the list, creating a path per name under
 * the lock and dispatching its resolution; at the end, _dataReady fires and its lifetime ends. Get
 * returns the path for a name, resolving it at once when the list is loaded. Otherwise it waits
 * for _dataReady and marks the path as missing if the walk did not resolve it. Each path has its
 * own ready signal, so callers can subscribe before it resolves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AsyncBundles;
using BundleManifests;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Core;
using UnityEngine;
using UnityEngine.UI;
using UnityTools.Threading;
using Utils.AsyncImage;
using IDispatcher = UnityTools.Threading.IDispatcher;

namespace Utils.AsyncAudio
{
	public class GameAudioPathProvider : IResourcePathProvider
	{
		private class AudioClipPath : IResourcePath
		{
			private readonly string _clipName;
			private readonly Signal<IResourcePath> _onReady;

			public AudioClipPath(Lifetime lifetime, string clipName)
			{
				_clipName = clipName;
				_onReady = new Signal<IResourcePath>(lifetime);
			}

			public string Name => _clipName;
			public string FileName { get; private set; }
			public IUriBundle Bundle { get; private set; }
			public bool IsReady { get; private set; }
			public BundleResourceType ResourceType { get; private set; }
			public bool Exists { get; private set; }

			public void Resolve()
			{
				// Used for names with no bundle entry: ready, but Exists is false and FileName is
				// just the name.
				FileName = Name;
				IsReady = true;
				ResourceType = BundleResourceType.Sprite;
				Exists = false;
				_onReady.Fire(this);
			}

			public void Resolve(UriResource uri)
			{
				// Drops directory and extension, so a Uri ending in "sfx/click.ogg" gives "click".
				FileName = Path.GetFileNameWithoutExtension(uri.Uri);
				IsReady = true;
				Bundle = uri.Bundle;
				ResourceType = uri.ResourceType;
				Exists = true;
				_onReady.Fire(this);
			}

			public void SubscribeOnReady(Lifetime lifetime, Action<IResourcePath> listener)
			{
				// Already-resolved paths call the listener at once instead of subscribing.
				if (IsReady)
				{
					listener(this);
				}
				else
				{
					_onReady.Subscribe(lifetime, listener);
				}
			}
		}

		private readonly Dictionary<string, AudioClipPath> _map = new Dictionary<string, AudioClipPath>();
		private readonly Lifetime _lifetime;
		private readonly Signal _dataReady;

		private IBundleResourceProvider _result;
		private object _lock = new object();

		public GameAudioPathProvider(Lifetime lifetime, GameResourcesPathLoader loader, IDispatcher dispatcher)
		{
			_lifetime = lifetime;
			var dataReadyDefinition = Lifetimes.Define(lifetime);
			_dataReady = new Signal(dataReadyDefinition.Lifetime);
			loader.SubscribeOnLoaded(lifetime, delegate
			{
				_result = loader.Result;
				new UnityTask((task) =>
					{
						foreach (var uriResource in _result.Resources)
						{
							AudioClipPath path;
							lock (_lock)
							{
								if (!_map.TryGetValue(uriResource.Name, out path))
								{
									path = new AudioClipPath(_lifetime, uriResource.Name);
									_map[uriResource.Name] = path;
								}
							}
							UriResource resourceResult = uriResource;
							// Resolution runs through the dispatcher and skips a path that Get has
							// already resolved.
							dispatcher.Dispatch(() => { if (!path.IsReady) path.Resolve(resourceResult); });
						}
					}, dispatcher)
					.Then(task =>
					{
						_dataReady.Fire();
						// Ending the definition ends the signal's lifetime right after its single
						// fire.
						dataReadyDefinition.Terminate();
					}, null);
			});
		}

		public bool HasPath(string clipName)
		{
			lock (_lock)
			{
				return _map.ContainsKey(clipName);
			}
		}

		public IResourcePath Get(string clipName)
		{
			AudioClipPath path;

			// The background task and callers both add to the map, so it is guarded by the lock.
			lock (_lock)
			{
				if (!_map.TryGetValue(clipName, out path))
				{
					path = new AudioClipPath(_lifetime, clipName);
					_map[clipName] = path;
				}
				// A path resolves once; after the list has loaded, a new name is resolved here.
				if (path.IsReady)
				{
					return path;
				}
				if (_result != null)
				{
					UriResource uriResource;
					if ((uriResource = _result.GetResource(clipName)) != null)
					{
						path.Resolve(uriResource);
					}
					else
					{
						path.Resolve();
					}
				}
				else
				{
					// Before the list has loaded, resolution waits for _dataReady. By then the
					// walk's dispatched resolve may have made the path ready, hence the check;
					// otherwise the path is marked as missing.
					_dataReady.Subscribe(_lifetime, delegate
					{
						if (!path.IsReady) path.Resolve();
					});
				}
			}

			return path;
		}
	}
}
