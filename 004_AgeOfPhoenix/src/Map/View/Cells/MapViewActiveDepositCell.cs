/*
 * Places a map element from a given prefab at a map point, parenting it under the elements
 * transform instead of the base cell transform.
 */
using Map.Objects;
using MelteLio.StrategyX.Common;
using Map.Utils;
using UnityEngine;

namespace Map.View.Cells
{
    public class MapViewActiveDepositCell : MapViewCellBase
    {
        public void SetContent(MapViewContext context, string prefab, Point position)
        {
            ViewContext = context;
            Position = position;
            // Context and position must be set first, because LoadView builds its lifetime from
            // ViewContext and positions the instance from Position.
            LoadView(prefab);
        }

        protected override Transform ParentTransform { get { return ViewContext.TransformProvider.ElementsTransform; } }
    }
}
