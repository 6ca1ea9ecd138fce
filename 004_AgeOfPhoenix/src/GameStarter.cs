/*
 * Bootstraps the game from any scene. The first GameStarter marks init done, stores its preferred
 * first state, deactivates the current scene's root objects and loads scene 0. Any later starter
 * just destroys itself.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameStarter : MonoBehaviour
{
  [SerializeField] private GameState _preferredState;

  private static bool _started;

  private void Awake()
  {
    // Destroy takes effect at the end of the frame, so the rest of Awake still runs.
    Destroy(gameObject);

    if (Game.InitDone)
    {
      return;
    }

    Game.SetInitDone();

    Game.PreferredFirstState = _preferredState;
      
    DisableSceneObjects();
    SceneManager.LoadScene(0);
  }

  private void DisableSceneObjects()
  {
    // Only root transforms are deactivated, which also deactivates their children.
    foreach (var transform in FindObjectsOfType(typeof(Transform)).Cast<Transform>().Where(t => t.parent == null))
    {
      transform.gameObject.SetActive(false);
    }
  }

}
