/*
 * Marker type for march line prefabs that adds nothing to TransformBehaviour.
 */
using Utils;

namespace Map.View.Components
{
    public class MapMarchLinePrefab : TransformBehaviour
    {
    }
}
