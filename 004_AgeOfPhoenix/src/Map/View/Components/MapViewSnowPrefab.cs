/*
 * Empty component that adds no fields or behavior to its object.
 */
using UnityEngine;

namespace Map.View.Components
{
    public class MapViewSnowPrefab : MonoBehaviour
    {
        
    }
}
