/*
 * Loads a sword view prefab for one map point through MapViewCellBase.LoadView, parented under the
 * elements transform.
 */
using Map.Utils;
using UnityEngine;

namespace Map.View.Cells
{
    public class MapViewSwordCell : MapViewCellBase
    {
        protected override Transform ParentTransform
        {
            get { return ViewContext.TransformProvider.ElementsTransform; }
        }

        public void Load(MapViewContext viewContext, string prefab, Point position)
        {
            // Context and position are stored before LoadView runs.
            ViewContext = viewContext;
            Position = (MapPoint) position;
            LoadView(prefab);
        }
    }
}
