/*
 * Frame timing overlay. Two watcher components record the start of each frame in Update and its
 * end in LateUpdate. Every half second the totals become FPS and time figures. OnGUI shows the FPS
 * and buttons to load the listed scenes.
 */
using System.Diagnostics;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PerfTools : MonoBehaviour
{
  private const float _measurePeriod = 0.5f;

  [SerializeField]
  private string[] _scenes;

  /// <summary>
  /// State is static, so the Internal hooks can use it without an instance; Awake must run before
  /// the hooks are first called.
  /// </summary>
  private static Stopwatch _stopWatch;
  private static int _framesCount;

  private static float _cpuTime;
  private static float _gpuTime;

  private static float _fps;
  private static float _cpu;
  private static float _gpu;

  private static float _frameStart;
  private static float _frameEnd;
  private static float _lastMeasureTime = 0;

  private static void UpdateCounters()
  {
    if (Time.realtimeSinceStartup <= _lastMeasureTime + _measurePeriod)
    {
      return;
    }

    _lastMeasureTime = Time.realtimeSinceStartup;

    // Truncated to one decimal place. For example, 30 frames in 0.5 s gives 60.0.
    _fps = (int)(_framesCount / _measurePeriod * 10) / 10f;
    // The seconds gathered over the period become figures with one decimal. For example, 0.1 s
    // gives 200.0.
    _cpu = (int)(_cpuTime * 10000 / _measurePeriod) / 10f;
    _gpu = (int)(_gpuTime * 10000 / _measurePeriod) / 10f;

    _framesCount = 0;
    _cpuTime = 0;
    _gpuTime = 0;
  }

  private void Awake()
  {
    _stopWatch = new Stopwatch();
    _stopWatch.Start();
  }

  private void OnGUI()
  {
    var isHighReslulotion = Screen.width >= 1200;

    if (isHighReslulotion)
    {
      // Doubles the GUI scale on screens at least 1200 px wide.
      GUI.matrix = Matrix4x4.Scale(new Vector3(2, 2, 2));
    }

    GUILayout.Label("FPS: " + _fps);

    if (_scenes == null)
    {
      return;
    }

    GUILayout.BeginVertical("Scenes", GUI.skin.window, GUILayout.Width(200));

    foreach (var scene in _scenes)
    {
      if (GUILayout.Button(scene))
      {
        SceneManager.LoadScene(scene);
      }
    }

    GUILayout.EndVertical();

    GUI.matrix = Matrix4x4.identity;
  }

  public static class Internal
  {

    public static void SetStart()
    {
      _frameStart = (float)(_stopWatch.Elapsed.TotalSeconds);
      // The time from the previous frame end to this frame start is added to the _gpuTime total.
      _gpuTime += _frameStart - _frameEnd;
    }

    public static void SetEnd()
    {
      ++_framesCount;
      _frameEnd = (float)(_stopWatch.Elapsed.TotalSeconds);
      // The time from Update to LateUpdate within the frame is added to the _cpuTime total.
      _cpuTime += _frameEnd - _frameStart;
      UpdateCounters();
    }

  }
}
