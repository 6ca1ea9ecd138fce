using UnityEngine;

// ReSharper disable once CheckNamespace
namespace Map.View
{
    /// <summary>
    /// Marker type for cell decor prefabs.
    /// </summary>
    public class MapViewCellDecorPrefab : MonoBehaviour
    {
    }
}
