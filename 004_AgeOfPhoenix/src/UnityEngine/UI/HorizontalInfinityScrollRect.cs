using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// A horizontal picker: one entry per data item in a row, the selected one centred in the
    /// viewport. Clicking an entry, stepping with DragToNext/DragToPrev (which wrap around the
    /// ends) or ending a drag selects an entry and reports its index.
    /// </summary>
    public class HorizontalInfinityScrollRect : ScrollRect
    {
        [SerializeField]
        private InfinityScrollContent _contentPrefab;

        private readonly List<InfinityScrollContent> _contents = new List<InfinityScrollContent>();
        private Action<int> _onSelect;
        private int _selected;

        /// <summary>
        /// Adds the entries to the content and centres the selected one; onSelect is called only for
        /// later selections. Entries already in the content are left to the caller.
        /// </summary>
        public void Initialize(List<InfinityScrollData> datas, int selected, Action<int> onSelect)
        {
            _contents.Clear();
            _onSelect = onSelect;

            float x = 0f;
            foreach (InfinityScrollData data in datas)
            {
                InfinityScrollContent item = Instantiate(_contentPrefab, content, false);
                item.gameObject.SetActive(true);
                item.InitContent(data, OnItemClick);
                var rect = (RectTransform)item.transform;
                rect.anchorMin = new Vector2(0f, rect.anchorMin.y);
                rect.anchorMax = new Vector2(0f, rect.anchorMax.y);
                rect.pivot = new Vector2(0f, rect.pivot.y);
                rect.anchoredPosition = new Vector2(x, rect.anchoredPosition.y);
                x += rect.rect.width;
                _contents.Add(item);
            }

            content.anchorMin = new Vector2(0f, content.anchorMin.y);
            content.anchorMax = new Vector2(0f, content.anchorMax.y);
            content.pivot = new Vector2(0f, content.pivot.y);
            content.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, x);

            _selected = Mathf.Clamp(selected, 0, Math.Max(0, _contents.Count - 1));
            Center(_selected);
        }

        public void DragToNext()
        {
            if (_contents.Count != 0)
                Select((_selected + 1) % _contents.Count);
        }

        public void DragToPrev()
        {
            if (_contents.Count != 0)
                Select((_selected - 1 + _contents.Count) % _contents.Count);
        }

        /// <summary>
        /// A drag selects the entry that ends nearest the viewport's centre.
        /// </summary>
        public override void OnEndDrag(PointerEventData eventData)
        {
            base.OnEndDrag(eventData);
            if (_contents.Count == 0)
                return;

            float center = -content.anchoredPosition.x + ViewWidth / 2f;
            int nearest = 0;
            float distance = float.MaxValue;
            for (int i = 0; i < _contents.Count; i++)
            {
                float itemDistance = Mathf.Abs(ItemCenter(i) - center);
                if (itemDistance < distance)
                {
                    distance = itemDistance;
                    nearest = i;
                }
            }
            Select(nearest);
        }

        private float ViewWidth
        {
            get { return (viewport != null ? viewport : (RectTransform)transform).rect.width; }
        }

        private void OnItemClick(InfinityScrollContent item)
        {
            int index = _contents.IndexOf(item);
            if (index >= 0)
                Select(index);
        }

        private void Select(int index)
        {
            _selected = index;
            Center(index);
            if (_onSelect != null)
                _onSelect(index);
        }

        private float ItemCenter(int index)
        {
            var rect = (RectTransform)_contents[index].transform;
            return rect.anchoredPosition.x + rect.rect.width / 2f;
        }

        private void Center(int index)
        {
            StopMovement();
            if (index >= _contents.Count)
                return;
            content.anchoredPosition = new Vector2(ViewWidth / 2f - ItemCenter(index), content.anchoredPosition.y);
        }
    }
}
