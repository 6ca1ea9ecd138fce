using UnityEngine;

/// <summary>
/// Supplies the rows of an InfiniteScroll: how many there are, the kind of each, and the row
/// object for an index. GetListItem gets a row of that kind to reuse, or null to make one.
/// </summary>
public interface IContentFiller
{
    int GetItemCount();
    int GetItemType(int index);
    GameObject GetListItem(int index, int itemType, GameObject obj);
}
