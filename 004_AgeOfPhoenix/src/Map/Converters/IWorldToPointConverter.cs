using UnityEngine;

namespace Map.Converters
{
    /// <summary>
    /// Turns a world position into a grid coordinate; the texture-mask tools sample through it.
    /// </summary>
    public interface IWorldToPointConverter
    {
        Point WorldToPoint(Vector3 world);
    }
}
