/*
 * Recycles map tile objects instead of destroying them. Add deactivates a tile and stacks it. Get
 * pops the most recently stacked tile or, when none remain, instantiates the template and gives it
 * its own material copy. The constructor creates an empty "Pool" child under the given parent, and
 * Dispose destroys every stacked tile and that child.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class KingdomsMapPool : IDisposable
{
    private Transform _parentTransform;
    private Transform _poolTransform;

    private KingdomsMapTilePrefab _mapTile;
    private Stack<KingdomsMapTilePrefab> _pooledObjects;

    public KingdomsMapPool(Transform parent, KingdomsMapTilePrefab mapTile)
    {
        _parentTransform = parent;
        _mapTile = mapTile;
        _pooledObjects = new Stack<KingdomsMapTilePrefab>();
        InitPool();
    }

    private void InitPool()
    {
        var poolObj = new GameObject("Pool");
        _poolTransform = poolObj.transform;
        _poolTransform.SetParent(_parentTransform);
        _poolTransform.localPosition = Vector3.zero;
        _poolTransform.localScale = Vector3.one;
    }

    public void Add(KingdomsMapTilePrefab obj)
    {
        // Null tiles are dropped rather than stacked.
        if (obj == null)
            return;

        obj.gameObject.SetActive(false);
        _pooledObjects.Push(obj);
    }

    public KingdomsMapTilePrefab Get()
    {
        // A popped tile is still inactive from Add; the caller has to activate it.
        if (_pooledObjects.Count > 0)
            return _pooledObjects.Pop();

        var obj = GameObject.Instantiate(_mapTile);
        // A new tile gets a separate material copy, so the shader vectors it writes in Init belong
        // to it alone.
        var mat = GameObject.Instantiate(obj.GetMaterial());
        obj.SetMaterial(mat);
        return obj;
    }

    private void ClearPool()
    {
        // Only tiles returned through Add are stacked here; tiles still held by callers are left
        // alone.
        foreach (var pooledObject in _pooledObjects)
        {
            GameObject.Destroy(pooledObject.gameObject);
        }

        _pooledObjects.Clear();

        if (_poolTransform != null)
            GameObject.Destroy(_poolTransform.gameObject);
    }

    public void Dispose()
    {
        ClearPool();
    }
}
