/*
 * Wraps another prefab provider and records every prefab fetched through it, so Dispose can
 * force-unload them all at once. Initialize must run before GetPrefab, and it clears the record
 * without unloading anything.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Map.View
{
	public class MapViewPrefabProvider : IPrefabProvider
	{
		private HashSet<AsyncPrefab> _prefabs;
		private IPrefabProvider _provider;

		public MapViewPrefabProvider()
		{
			_prefabs = new HashSet<AsyncPrefab>();
		}

		public void Initialize(IPrefabProvider provider)
		{
			_provider = provider;
			_prefabs.Clear();
		}

		/// <summary>
		/// Force-unloads every recorded prefab, then drops both the set and the backing provider.
		/// </summary>
		public void Dispose()
		{
			if (_prefabs != null)
			{
				foreach (var prefab in _prefabs)
				{
					prefab.ForceUnload();
				}

				_prefabs.Clear();
				_prefabs = null;
			}

			_provider = null;
		}

		public AsyncPrefab GetPrefab(string prefabName)
		{
			var prefab = _provider.GetPrefab(prefabName);
			// The HashSet keeps each prefab once however many times it is fetched, so Dispose
			// unloads each prefab once.
			_prefabs.Add(prefab);

			return prefab;
		}
	}
}
