/*
 * Marks the start of each frame for PerfTools from Update.
 */
using UnityEngine;

public class PerfToolsStartFrameWatcher : MonoBehaviour
{
  private void Update()
  {
    PerfTools.Internal.SetStart();
  }
}
