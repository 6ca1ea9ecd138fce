using System;
using UnityEngine;

/// <summary>
/// An IContentFiller beside its InfiniteScroll that passes the calls on to the functions given to
/// Init, so a tab can fill a second scroll; until Init the scroll has no rows.
/// </summary>
public class InfiniteScrollFiller : MonoBehaviour, IContentFiller
{
    private Func<int, int, GameObject, GameObject> _getListItem;
    private Func<int> _getItemCount;
    private Func<int, int> _getItemType;

    public InfiniteScroll InfiniteScroll
    {
        get { return GetComponent<InfiniteScroll>(); }
    }

    public void Init(Func<int, int, GameObject, GameObject> getListItem, Func<int> getItemCount, Func<int, int> getItemType)
    {
        _getListItem = getListItem;
        _getItemCount = getItemCount;
        _getItemType = getItemType;
    }

    public int GetItemCount()
    {
        return _getItemCount == null ? 0 : _getItemCount();
    }

    public int GetItemType(int index)
    {
        return _getItemType(index);
    }

    public GameObject GetListItem(int index, int itemType, GameObject obj)
    {
        return _getListItem(index, itemType, obj);
    }
}
