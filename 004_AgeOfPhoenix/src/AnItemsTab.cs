/*
 * Base for tabs that list items in a serialized container. It forwards fill, refill, reset and
 * prefill calls to the static AnItemsPanel helpers, passing this tab's container and layout
 * separator. OnItemsRefilled is raised after RefillItems, after FillItems and when the
 * asynchronous fill finishes, but not after ResetItems or PrefillItems. Scroll helpers move the
 * view back to its start or to a given item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using UnityEngine;
using UnityEngine.UI;
using Utils;

public abstract class AnItemsTab
            : ATab
{
    [SerializeField]
    protected Transform _itemsContainer;
    [SerializeField]
    protected GameObject _layoutSeparator;
    [SerializeField]
    protected ScrollRect _scrollRect;

    public Transform ItemsContainer
    {
        get { return _itemsContainer; }
    }

    /// <summary>
    /// Invoked after each refill, each fill and each completed async fill; null means there is no
    /// listener.
    /// </summary>
    public Action OnItemsRefilled;

    protected void ClearContainer(Transform container)
    {
        AnItemsPanel.ClearContainer(container);
    }

    protected void PrefillItems<TC>(TC prefab, int count)
        where TC : MonoBehaviour
    {
        PrefillItems(_itemsContainer, prefab, count);
    }

    protected void PrefillItems<TC>(Transform itemsContainer, TC prefab, int count)
        where TC : MonoBehaviour
    {
        AnItemsPanel.PrefillItems(itemsContainer, prefab, count);
    }

    protected void ResetItems<TC, TItem>(
        TC prefab, 
        IEnumerable<TItem> itemsData,
        Action<TC, TItem> setItemWidget) 
        where TC : MonoBehaviour
    {
        ResetItems(_itemsContainer, prefab, itemsData, setItemWidget);
    }

    protected void ResetItems<TC, TItem>(Transform container,
        TC prefab, 
        IEnumerable<TItem> itemsData,
        Action<TC, TItem> setItemWidget) 
        where TC : MonoBehaviour
    {
        AnItemsPanel.ResetItems(container, prefab, itemsData, setItemWidget);
    }

    protected void RefillItems<TC, TItem>(
        TC prefab, 
        IEnumerable<TItem> itemsData,
        Action<TC, TItem> setItemWidget) 
        where TC : MonoBehaviour
    {
        RefillItems(_itemsContainer, prefab, itemsData, setItemWidget);
    }

    protected void RefillItems<TC, TItem>(Transform container, TC prefab,
        IEnumerable<TItem> itemsData,
        Action<TC, TItem> setItemWidget) 
        where TC : MonoBehaviour
    {
        // Only the fill and refill paths pass _layoutSeparator, which places a separator after
        // each item except the last.
        AnItemsPanel.RefillItems(container, prefab, itemsData, setItemWidget, _layoutSeparator);

        if (OnItemsRefilled != null)
            OnItemsRefilled();
    }

    protected void FillItems<TC, TItem>(
        TC prefab,
        IEnumerable<TItem> itemsData,
        Action<TC, TItem> setItemWidget)
        where TC : MonoBehaviour
    {
        FillItems(_itemsContainer, prefab, itemsData, setItemWidget);
    }

    protected void FillItems<TC, TItem>(Transform container, TC prefab,
        IEnumerable<TItem> itemsData, 
        Action<TC, TItem> setItemWidget)
        where TC : MonoBehaviour
    {
        AnItemsPanel.FillItems(container, prefab, itemsData, setItemWidget, _layoutSeparator);

        if(OnItemsRefilled != null)
            OnItemsRefilled();
    }

    protected void FillItemsAsync<TC, TItem>(
        PoolFactory<TC> poolFactory, 
        IEnumerable<TItem> itemsData,
        Action<TC, TItem> setItemWidget) 
            where TC : MonoBehaviour
    {
        // The coroutine is started on Root rather than on this tab, so its lifetime follows Root.
        Root.StartCoroutine(FillItemsAsyncCoroutine(poolFactory, itemsData, setItemWidget));
    }

    protected TWidget SpawnWidget<TWidget>(Transform container, TWidget prefab, bool activate = false)
        where TWidget : MonoBehaviour
    {
        return AnItemsPanel.SpawnWidget(container, prefab, activate);
    }

    #region Scroll Functions

    protected void ResetScrollPosition(bool isVerticalScroll = true)
    {
        // Vertical mode resets to normalized (0,1), the top; otherwise it resets to (0,0), the
        // left edge.
        if (_scrollRect != null)
            _scrollRect.normalizedPosition = isVerticalScroll ? Vector2.up : Vector2.zero;
    }

	protected void ScrollToItem(RectTransform item)
	{
		// The ScrollRect is only checked for presence; the move is applied directly to the
		// container.
		var scrollRect = GetComponentInChildren<ScrollRect>(true);
		if (scrollRect != null)
		{
			var padding = _itemsContainer.GetComponent<VerticalLayoutGroup>() != null ? _itemsContainer.GetComponent<VerticalLayoutGroup>().padding.top : 0;
			// Moves the container up by the item's offset plus the layout's top padding. For
			// example, item y -340 and padding 20 give a container y of 320.
			_itemsContainer.localPosition = Vector3.up * Mathf.Abs(item.localPosition.y + padding);
		}
	}

    protected IEnumerator WaitEndFrameAndResetScrollPosition(bool isVerticalScroll = true)
    {
        // Delays the reset until the end of the current frame.
        yield return new WaitForEndOfFrame();
        ResetScrollPosition(isVerticalScroll);
    }

    #endregion

    #region Private functions

    private IEnumerator FillItemsAsyncCoroutine<TC, TItem>(
        PoolFactory<TC> poolFactory, 
        IEnumerable<TItem> itemsData,
        Action<TC, TItem> setItemWidget) 
            where TC : MonoBehaviour
    {
        var list = itemsData.ToList();
        for (int i = 0; i < list.Count; i++)
        {
            // Widgets come from the pool and, unlike in the synchronous fill, are not rebound
            // here.
            var widget = poolFactory.Pop();
            setItemWidget(widget, list[i]);
            widget.gameObject.SetActive(true);

            // Yields a frame after the first widget and after every third one after it, so seven
            // items yield after items 0, 3 and 6.
            if (i % 3 == 0)
                yield return null;
        }

        if (OnItemsRefilled != null)
            OnItemsRefilled();
    }

    #endregion
}
