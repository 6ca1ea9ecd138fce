/*
 * Marks the end of each frame for PerfTools from LateUpdate.
 */
using UnityEngine;

public class PerfToolsEndFrameWatcher : MonoBehaviour
{
  private void LateUpdate()
  {
    PerfTools.Internal.SetEnd();
  }
}
