// Stand-in for the layout groups the client takes from UnityEngine.UI.Extensions. No layout pass runs.
using System;

namespace UnityEngine.UI.Extensions
{
    /// <summary>
    /// A vertical layout that takes its children's scale into account.
    /// </summary>
    public class ScalableVerticalLayoutGroup : VerticalLayoutGroup
    {
        /// <summary>
        /// Lays the children out again; with no layout there is nothing to do.
        /// </summary>
        public void UpdateGroup()
        {
        }
    }

    /// <summary>
    /// A grid that tells how many columns fit its width and reports changes of its rect.
    /// </summary>
    public class CustomGridLayoutGroup : GridLayoutGroup
    {
        public Action OnTransformChange;

        public int ColumnsCount
        {
            get
            {
                float width = GetComponent<RectTransform>().rect.width;
                return Math.Max(1, (int)((width + m_Spacing.x) / (m_CellSize.x + m_Spacing.x)));
            }
        }

        protected override void OnRectTransformDimensionsChange()
        {
            base.OnRectTransformDimensionsChange();
            if (OnTransformChange != null)
            {
                OnTransformChange();
            }
        }
    }
}
