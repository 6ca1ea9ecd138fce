/*
 * Draws no geometry yet accepts a raycast at every point, so its rect catches UI pointer input
 * while staying invisible.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI
{
    [RequireComponent(typeof(CanvasRenderer))]
    public class EmptyGraphic : Graphic, ICanvasRaycastFilter
    {
        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
        }

        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return true;
        }
    }
}
