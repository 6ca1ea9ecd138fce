/*
 * Groups a set of GameObjects so they can be switched on and off together and their scene
 * unloaded. Activate and Deactivate toggle every entry in _roots, and also the component's own
 * object, but only when the instance is exactly RootBase rather than a subclass.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class RootBase : MonoBehaviour
{
    public Canvas Hud;
    public Camera MainCamera;

    [SerializeField] private GameObject[] _roots;

    public static T CreateRoot<T>(string rootName) where T : RootBase
    {
        var go = new GameObject(rootName);
        // AddComponent runs Awake of T while the new object is still active; the object is
        // deactivated only afterwards.
        var root = go.AddComponent<T>();
        go.SetActive(false);
        return root;
    }

    protected virtual void Awake()
    {
        if (_roots == null)
            _roots = new GameObject[0];
    }

    public void Activate()
    {
        if (GetType() == typeof(RootBase))
            gameObject.SetActive(true);

        if (_roots != null)
        {
            foreach (var go in _roots)
                go.SetActive(true);
        }
    }

    public void Deactivate()
    {
        if (GetType() == typeof(RootBase))
            gameObject.SetActive(false);

        if (_roots != null)
        {
            foreach (var go in _roots)
                go.SetActive(false);
        }
    }

    public void Unload()
    {
        Deactivate();
        SceneManager.UnloadScene(gameObject.scene);
    }

    protected void AddChild(GameObject child)
    {
        if (child != null)
        {
            if (_roots == null)
                _roots = new GameObject[0];

            // Grows the array by one per child; a null child is ignored.
            Array.Resize(ref _roots, _roots.Length + 1);
            _roots[_roots.Length - 1] = child;
        }
    }
}
