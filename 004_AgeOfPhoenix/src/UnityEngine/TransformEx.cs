using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Helpers for the children of a transform and the pivot of a rect.
    /// </summary>
    public static class TransformEx
    {
        /// <summary>
        /// Destroys every child; the engine removes them at the end of the frame.
        /// </summary>
        public static void ClearChilds(this Transform transform)
        {
            foreach (Transform child in transform)
            {
                Object.Destroy(child.gameObject);
            }
        }

        /// <summary>
        /// The children as they are now, so the caller may change them while going through.
        /// </summary>
        public static List<Transform> GetChildren(this Transform transform)
        {
            var children = new List<Transform>(transform.childCount);
            foreach (Transform child in transform)
            {
                children.Add(child);
            }
            return children;
        }

        /// <summary>
        /// Moves the pivot without moving the rect on screen.
        /// </summary>
        public static void SetPivot(this RectTransform rectTransform, Vector2 pivot)
        {
            Vector2 size = rectTransform.rect.size;
            Vector3 scale = rectTransform.localScale;
            Vector2 delta = pivot - rectTransform.pivot;
            rectTransform.pivot = pivot;
            rectTransform.localPosition += new Vector3(delta.x * size.x * scale.x, delta.y * size.y * scale.y, 0f);
        }

        /// <summary>
        /// AnItemsPanel.ResetItems on this container.
        /// </summary>
        public static void ResetItems<TC, Item>(this Transform itemsContainer, TC prefab, IEnumerable<Item> itemsData,
            Action<TC, Item> setItemWidget) where TC : MonoBehaviour
        {
            AnItemsPanel.ResetItems(itemsContainer, prefab, itemsData, setItemWidget);
        }

        /// <summary>
        /// AnItemsPanel.RefillItems on this container.
        /// </summary>
        public static void RefillItems<TC, Item>(this Transform itemsContainer, TC prefab, IEnumerable<Item> itemsData,
            Action<TC, Item> setItemWidget) where TC : MonoBehaviour
        {
            AnItemsPanel.RefillItems(itemsContainer, prefab, itemsData, setItemWidget);
        }
    }
}
