/*
 * Ties loading of the kingdoms map to this object's enable state. Enabling starts a coroutine that
 * waits two frames and then calls the manager's Load, and disabling stops that coroutine and
 * unloads the map. Destroying the object clears Game.Internal.Kingdoms.
 */
using System.Collections;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using UnityEngine;

public class KingdomsMapRoot : RootBase
{
    private Coroutine _coroutine;

    protected override void Awake()
    {
        base.Awake();

        AddChild(gameObject);
    }

    private void OnDisable()
    {
        StopLoad();
    }

    private void OnEnable()
    {
        StartLoad();
    }

    private void StopLoad()
    {
        // The coroutine handle is kept after LoadView finishes, so a disable after a completed
        // load still reaches Unload.
        if (_coroutine != null)
        {
            StopCoroutine(_coroutine);
            _coroutine = null;
            if (Game.State.KingdomsMapManager.Loaded)
            {
                Game.State.KingdomsMapManager.Unload();
            }
        }
    }

    private void StartLoad()
    {
        // Stopping first ensures a re-enable never has two loads pending or leaves the previous
        // map loaded.
        StopLoad();
        _coroutine = StartCoroutine(LoadView());
    }

    private IEnumerator LoadView()
    {
        // Delays Load by two frames after the object is enabled.
        yield return null;
        yield return null;
        Game.State.KingdomsMapManager.Load();
    }

    private void OnDestroy()
    {
        Game.Internal.Kingdoms = null;
    }
}
