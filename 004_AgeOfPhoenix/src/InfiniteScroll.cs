using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using UnityEngine.UI;
using Utils;

/// <summary>
/// A scroll list that makes only the rows in view. Rows come from the IContentFiller on this
/// object or above it, stacked along the scroll axis at their own size; rows leaving the view are
/// hidden and handed back to the filler, by kind, for reuse. The list scrolls vertically unless
/// only horizontal scrolling is on. With loop on, indexes run on past both ends and the filler
/// wraps them.
/// </summary>
public class InfiniteScroll : ScrollRect
{
    /// <summary>
    /// Which edge of the viewport a row is brought to.
    /// </summary>
    public enum ListAnchor
    {
        Beginning,
        Middle,
        End
    }

    /// <summary>
    /// A row index and the distance from the viewport's leading edge to that row's leading edge.
    /// </summary>
    public class ScrollPosition
    {
        public int scrolToIndex;
        public float contentOffset;
    }

    /// <summary>
    /// A row in view: its index, kind, object, and where it sits along the scroll axis.
    /// </summary>
    private class Row
    {
        public int Index;
        public int Type;
        public GameObject Obj;
        public float Position;
        public float Size;

        public float End { get { return Position + Size; } }
    }

    [SerializeField]
    private bool _loop;

    private readonly List<Row> _rows = new List<Row>();
    private readonly Dictionary<int, Stack<GameObject>> _pool = new Dictionary<int, Stack<GameObject>>();
    private readonly Signal _onInitialized = new Signal(EternalLifetime.Instance);
    private IContentFiller _filler;
    private bool _markForRefresh;
    private int _delayedIndex = -1;
    private float _averageSize;
    private float? _scrollTarget;
    private int _scrollIndex;
    private ListAnchor _scrollAnchor;
    private float _scrollOffset;
    private float _scrollSpeed;
    private Action _onScrollDone;

    public bool Initialized { get; private set; }

    /// <summary>
    /// Refreshes the rows on the next frame.
    /// </summary>
    public bool MarkForRefresh
    {
        set { _markForRefresh = value; }
    }

    /// <summary>
    /// How far the viewport's leading edge is scrolled into the content.
    /// </summary>
    public float ViewportPosition
    {
        get { return IsHorizontal ? -content.anchoredPosition.x : content.anchoredPosition.y; }
        private set
        {
            Vector2 position = content.anchoredPosition;
            if (IsHorizontal)
                position.x = -value;
            else
                position.y = value;
            content.anchoredPosition = position;
        }
    }

    private bool IsHorizontal
    {
        get { return horizontal && !vertical; }
    }

    private RectTransform ViewRect
    {
        get { return viewport != null ? viewport : (RectTransform)transform; }
    }

    private float ViewportSize
    {
        get { return IsHorizontal ? ViewRect.rect.width : ViewRect.rect.height; }
    }

    private int ItemCount
    {
        get { return _filler.GetItemCount(); }
    }

    /// <summary>
    /// Finds the filler and builds the rows once; nothing happens until a filler is found.
    /// </summary>
    public void Initialize()
    {
        if (Initialized)
            return;

        _filler = GetComponentInParent<IContentFiller>();
        if (_filler == null)
            return;

        // Rows are placed from the content's leading edge.
        AnchorAtLeadingEdge(content);

        Initialized = true;
        Build(Math.Max(_delayedIndex, 0), 0f);
        _onInitialized.Fire();
    }

    public void ListenInfiniteScrollInitialized(Lifetime lifetime, Action listener)
    {
        _onInitialized.Subscribe(lifetime, listener);
    }

    /// <summary>
    /// The next refresh, or the first build, goes to this row instead of keeping the rows in view;
    /// a negative index is ignored.
    /// </summary>
    public void SetScrollIndexOnDelayedRefreshContent(int index)
    {
        _delayedIndex = index;
    }

    /// <summary>
    /// Fills the rows in view again in place, as the filler now gives them; a row set by
    /// SetScrollIndexOnDelayedRefreshContent is gone to instead.
    /// </summary>
    public void RefreshContent()
    {
        if (!Initialized)
        {
            Initialize();
            return;
        }

        if (_delayedIndex >= 0 || _rows.Count == 0)
        {
            Build(Math.Max(_delayedIndex, 0), 0f);
            return;
        }

        int count = ItemCount;
        for (int i = _rows.Count - 1; i >= 0; i--)
        {
            if (!_loop && _rows[i].Index >= count)
            {
                Recycle(_rows[i]);
                _rows.RemoveAt(i);
            }
        }

        // A list shorter than the rows in view shows its end.
        if (_rows.Count == 0)
        {
            Build(count - 1, 0f);
            return;
        }

        float position = _rows[0].Position;
        foreach (Row row in _rows)
        {
            FillRow(row, row.Index);
            row.Position = position;
            Place(row);
            position = row.End;
        }
        Fill();
    }

    public void RefreshContent(int index)
    {
        RefreshContent(index, 0f);
    }

    /// <summary>
    /// Rebuilds the rows with the given one offset from the viewport's leading edge.
    /// </summary>
    public void RefreshContent(int index, float offset)
    {
        Initialize();
        if (!Initialized)
        {
            // With no filler yet, the first build goes to the row.
            _delayedIndex = index;
            return;
        }
        Build(index, offset);
    }

    public void RefreshContent(ScrollPosition position)
    {
        RefreshContent(position.scrolToIndex, position.contentOffset);
    }

    /// <summary>
    /// Rebuilds the rows from the first one.
    /// </summary>
    public void RebuildContent()
    {
        RefreshContent(0, 0f);
    }

    public void GoToListItem(int index)
    {
        RefreshContent(index, 0f);
    }

    public ScrollPosition SaveScrollPosition()
    {
        float viewStart = ViewportPosition;
        foreach (Row row in _rows)
        {
            if (row.End > viewStart)
                return new ScrollPosition { scrolToIndex = row.Index, contentOffset = row.Position - viewStart };
        }
        return new ScrollPosition();
    }

    public List<int> GetVisibleIndexList()
    {
        var result = new List<int>();
        float viewStart = ViewportPosition;
        float viewEnd = viewStart + ViewportSize;
        foreach (Row row in _rows)
        {
            if (row.End > viewStart && row.Position < viewEnd)
                result.Add(row.Index);
        }
        return result;
    }

    /// <summary>
    /// The row's leading edge in content coordinates and its size; a row not made yet is
    /// estimated from the average row size.
    /// </summary>
    public float GetItemPosition(int index, out float size)
    {
        if (_rows.Count == 0)
        {
            size = _averageSize;
            return index * _averageSize;
        }

        foreach (Row row in _rows)
        {
            if (row.Index == index)
            {
                size = row.Size;
                return row.Position;
            }
        }

        size = _averageSize;
        Row first = _rows[0];
        Row last = _rows[_rows.Count - 1];
        return index < first.Index
            ? first.Position - (first.Index - index) * _averageSize
            : last.End + (index - last.Index - 1) * _averageSize;
    }

    /// <summary>
    /// Scrolls smoothly, at speed units per second, until the row stands at the anchor, then
    /// calls onDone.
    /// </summary>
    public void ScrollToListItem(int index, ListAnchor anchor = ListAnchor.Beginning, float offset = 0f,
        float speed = 2000f, Action onDone = null)
    {
        Initialize();
        StopMovement();
        _scrollIndex = index;
        _scrollAnchor = anchor;
        _scrollOffset = offset;
        _scrollSpeed = speed;
        _onScrollDone = onDone;
        _scrollTarget = ScrollTarget();
    }

    private void Update()
    {
        if (!Initialized)
        {
            Initialize();
            return;
        }

        if (_markForRefresh)
        {
            _markForRefresh = false;
            RefreshContent();
        }

        if (_scrollTarget.HasValue)
        {
            StepScroll();
        }

        // Follows the content wherever dragging moved it.
        Fill();
    }

    private void StepScroll()
    {
        // The target is worked out again as rows near it are made and their sizes become known.
        float target = ScrollTarget();
        float position = ViewportPosition;
        float step = _scrollSpeed * Time.deltaTime;
        if (Mathf.Abs(target - position) <= step)
        {
            ViewportPosition = target;
            _scrollTarget = null;
            Fill();
            Action onDone = _onScrollDone;
            _onScrollDone = null;
            if (onDone != null)
                onDone();
            return;
        }
        ViewportPosition = target > position ? position + step : position - step;
    }

    private float ScrollTarget()
    {
        float size;
        float position = GetItemPosition(_scrollIndex, out size);
        float target;
        switch (_scrollAnchor)
        {
            case ListAnchor.Middle:
                target = position + size / 2f - ViewportSize / 2f - _scrollOffset;
                break;
            case ListAnchor.End:
                target = position + size - ViewportSize - _scrollOffset;
                break;
            default:
                target = position - _scrollOffset;
                break;
        }
        return _loop ? target : Mathf.Clamp(target, 0f, Mathf.Max(0f, ContentLength() - ViewportSize));
    }

    /// <summary>
    /// Drops every row and makes them again around the given one.
    /// </summary>
    private void Build(int index, float offset)
    {
        _delayedIndex = -1;
        _scrollTarget = null;
        StopMovement();
        foreach (Row row in _rows)
        {
            Recycle(row);
        }
        _rows.Clear();

        int count = ItemCount;
        if (!_loop)
        {
            if (count == 0)
            {
                ViewportPosition = 0f;
                UpdateContentSize();
                return;
            }
            index = Mathf.Clamp(index, 0, count - 1);
        }

        var first = new Row();
        FillRow(first, index);
        first.Position = index * _averageSize;
        _rows.Add(first);
        Place(first);
        ViewportPosition = first.Position - offset;
        Fill();
    }

    /// <summary>
    /// Adds rows until the viewport is covered, drops the rows wholly out of it, and keeps a
    /// bounded list inside its ends.
    /// </summary>
    private void Fill()
    {
        if (_rows.Count == 0)
            return;

        CoverView();
        // Moving the rows or the view into bounds may uncover more of the list.
        if (!_loop && KeepInBounds())
            CoverView();
    }

    private void CoverView()
    {
        int count = ItemCount;
        float viewStart = ViewportPosition;
        float viewEnd = viewStart + ViewportSize;

        // Rows passed on the way are handed back at once, so a long scroll reuses a few objects.
        DropOutside(viewStart, viewEnd);
        while (_rows[0].Position > viewStart && (_loop || _rows[0].Index > 0))
        {
            Row row = new Row();
            FillRow(row, _rows[0].Index - 1);
            row.Position = _rows[0].Position - row.Size;
            _rows.Insert(0, row);
            Place(row);
            DropOutside(viewStart, viewEnd);
        }

        while (_rows[_rows.Count - 1].End < viewEnd && (_loop || _rows[_rows.Count - 1].Index < count - 1))
        {
            Row row = new Row();
            FillRow(row, _rows[_rows.Count - 1].Index + 1);
            row.Position = _rows[_rows.Count - 1].End;
            _rows.Add(row);
            Place(row);
            DropOutside(viewStart, viewEnd);
        }
    }

    /// <summary>
    /// Hands back the rows wholly out of the view, keeping at least one to place the others by.
    /// </summary>
    private void DropOutside(float viewStart, float viewEnd)
    {
        while (_rows.Count > 1 && _rows[0].End <= viewStart)
        {
            Recycle(_rows[0]);
            _rows.RemoveAt(0);
        }

        while (_rows.Count > 1 && _rows[_rows.Count - 1].Position >= viewEnd)
        {
            Recycle(_rows[_rows.Count - 1]);
            _rows.RemoveAt(_rows.Count - 1);
        }
    }

    /// <summary>
    /// The first row sits at the content's start; the view does not pass the last row's end.
    /// Row sizes other than the estimate move the rows, and the view moves with them. True when
    /// the view was moved.
    /// </summary>
    private bool KeepInBounds()
    {
        int count = ItemCount;
        Row first = _rows[0];
        if (first.Index == 0 && first.Position != 0f)
        {
            float shift = -first.Position;
            foreach (Row row in _rows)
            {
                row.Position += shift;
                Place(row);
            }
            ViewportPosition += shift;
        }

        UpdateContentSize();

        Row last = _rows[_rows.Count - 1];
        float maxPosition = Mathf.Max(0f, ContentLength() - ViewportSize);
        float position = ViewportPosition;
        if (last.Index == count - 1 && position > maxPosition || position < 0f && first.Index == 0)
        {
            ViewportPosition = Mathf.Clamp(position, 0f, maxPosition);
            return true;
        }
        return false;
    }

    private float ContentLength()
    {
        if (_rows.Count == 0)
            return 0f;

        Row last = _rows[_rows.Count - 1];
        return last.End + (ItemCount - 1 - last.Index) * _averageSize;
    }

    private void UpdateContentSize()
    {
        content.SetSizeWithCurrentAnchors(IsHorizontal ? RectTransform.Axis.Horizontal : RectTransform.Axis.Vertical,
            ContentLength());
    }

    /// <summary>
    /// Gets the row object from the filler, reusing the row's own object or a pooled one of its
    /// kind, and measures it.
    /// </summary>
    private void FillRow(Row row, int index)
    {
        int type = _filler.GetItemType(index);
        GameObject reuse = null;
        if (row.Obj != null)
        {
            if (row.Type == type)
                reuse = row.Obj;
            else
                Recycle(row);
        }
        if (reuse == null)
            reuse = Pop(type);

        row.Index = index;
        row.Type = type;
        row.Obj = _filler.GetListItem(index, type, reuse);
        if (row.Obj != reuse && reuse != null)
            Push(type, reuse);

        var rect = (RectTransform)row.Obj.transform;
        if (rect.parent != content)
            rect.SetParent(content, false);
        row.Obj.SetActive(true);

        // Rows hang from the content's leading edge along the scroll axis.
        AnchorAtLeadingEdge(rect);

        // A row of no size still takes a unit, so covering the view always ends.
        row.Size = Mathf.Max(1f, IsHorizontal ? rect.rect.width : rect.rect.height);
        _averageSize = _averageSize <= 0f ? row.Size : (_averageSize * 7f + row.Size) / 8f;
    }

    private void AnchorAtLeadingEdge(RectTransform rect)
    {
        if (IsHorizontal)
        {
            rect.anchorMin = new Vector2(0f, rect.anchorMin.y);
            rect.anchorMax = new Vector2(0f, rect.anchorMax.y);
            rect.pivot = new Vector2(0f, rect.pivot.y);
        }
        else
        {
            rect.anchorMin = new Vector2(rect.anchorMin.x, 1f);
            rect.anchorMax = new Vector2(rect.anchorMax.x, 1f);
            rect.pivot = new Vector2(rect.pivot.x, 1f);
        }
    }

    private void Place(Row row)
    {
        var rect = (RectTransform)row.Obj.transform;
        Vector2 position = rect.anchoredPosition;
        if (IsHorizontal)
            position.x = row.Position;
        else
            position.y = -row.Position;
        rect.anchoredPosition = position;
    }

    private void Recycle(Row row)
    {
        if (row.Obj == null)
            return;

        row.Obj.SetActive(false);
        Push(row.Type, row.Obj);
        row.Obj = null;
    }

    private void Push(int type, GameObject obj)
    {
        Stack<GameObject> stack;
        if (!_pool.TryGetValue(type, out stack))
        {
            stack = new Stack<GameObject>();
            _pool[type] = stack;
        }
        stack.Push(obj);
    }

    private GameObject Pop(int type)
    {
        Stack<GameObject> stack;
        while (_pool.TryGetValue(type, out stack) && stack.Count != 0)
        {
            GameObject obj = stack.Pop();
            // A pooled row destroyed meanwhile is skipped.
            if (obj != null)
                return obj;
        }
        return null;
    }
}
