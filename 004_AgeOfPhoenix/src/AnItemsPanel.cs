/*
 * Static helpers fill a container transform with widgets spawned from a prefab, one per data item,
 * and instance wrappers aim them at the serialized _itemsContainer. RefillItems clears the
 * container and then calls FillItems. ResetItems instead reuses the existing children in place and
 * only spawns what is missing. Each path spawns widgets inactive through SpawnWidget, lets the
 * caller configure them, rebinds bindable widgets and then activates them, and each fill first
 * makes sure an enclosing scroll viewport has a Graphic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using UnityEngine;
using UnityEngine.UI;

public abstract class AnItemsPanel
    : APropertyBindableBehaviour
{
    [SerializeField]
    protected Transform _itemsContainer;

    protected void RefillItems<TC, Item>(TC prefab, IEnumerable<Item> itemsData, Action<TC, Item> setItemWidget,
                                         GameObject separator = null,
                                         int separatorMultiple = -1)
            where TC : MonoBehaviour
    {
        RefillItems(_itemsContainer, prefab, itemsData, setItemWidget, separator, separatorMultiple);
    }

    protected void FillItems<TC, Item>(TC prefab, IEnumerable<Item> itemsData, Action<TC, Item> setItemWidget,
                                       GameObject separator = null, int separatorMultiple = -1)
            where TC : MonoBehaviour
    {
        FillItems(_itemsContainer, prefab, itemsData, setItemWidget, separator: separator, separatorMultiple: separatorMultiple);
    }

    public static void RefillItems<TC, Item>(
            Transform itemsContainer,
            TC prefab,
            IEnumerable<Item> itemsData,
            Action<TC, Item> setItemWidget,
            GameObject separator = null,
            int separatorMultiple = -1)
            where TC : MonoBehaviour
    {
        ClearContainer(itemsContainer);

        FillItems(itemsContainer, prefab, itemsData, setItemWidget, separator, separatorMultiple);
    }

    public static void ClearContainer(Transform container)
    {
        // Children are deactivated at once because Destroy takes effect only later in the frame.
        // DetachChildren then empties the container, so childCount is zero for the fill that
        // follows.
        foreach (Transform child in container)
        {
            child.gameObject.SetActive(false);
            UnityEngine.Object.Destroy(child.gameObject);
        }
        container.DetachChildren();
    }

    public static void FillItems<TC, Item>(
            Transform itemsContainer,
            TC prefab,
            IEnumerable<Item> itemsData,
            Action<TC, Item> setItemWidget,
            GameObject separator = null,
            int separatorMultiple = -1)
            where TC : MonoBehaviour
    {
        AddEmptySpriteToViewport(itemsContainer);

        var items = itemsData.ToList();
        for (int i = 0; i < items.Count; i++)
        {
            var widget = SpawnWidget(itemsContainer, prefab);
            setItemWidget(widget, items[i]);
            (widget as APropertyBindableBehaviour)?.MakeBindReadyAndRebindAll();
            widget.gameObject.SetActive(true);
            if (separator == null)
                continue;
            // A separator is never placed after the last item. When separatorMultiple is set, a
            // separator is placed only after every separatorMultiple-th item.
            if (separatorMultiple != -1 && (i + 1) % separatorMultiple != 0 || i == items.Count - 1)
                continue;
            // With separatorMultiple 3 and seven items, separators follow the third and sixth
            // items. With it left at -1, one follows each item except the last.
            UnityEngine.Object.Instantiate(separator, itemsContainer, false);
        }
    }

    public static void PrefillItems<TC>(Transform itemsContainer, TC prefab, int count) 
            where TC : MonoBehaviour
    {
        // The container stays inactive while the count hidden widgets are added, and is
        // reactivated at the end.
        itemsContainer.gameObject.SetActive(false);

        AddEmptySpriteToViewport(itemsContainer);
        for (int i = 0; i < count; i++)
        {
            SpawnWidget(itemsContainer, prefab).gameObject.SetActive(false);
        }
        itemsContainer.gameObject.SetActive(true);
    }

    public static void ResetItems<TC, Item>(
        Transform itemsContainer,
        TC prefab, 
        IEnumerable<Item> itemsData,
        Action<TC, Item> setItemWidget
    )
            where TC : MonoBehaviour
    {
        itemsContainer.gameObject.SetActive(false);

        AddEmptySpriteToViewport(itemsContainer);

        // index walks the existing children in order. length is read before any spawning, so newly
        // spawned widgets are never revisited.
        int index = 0;
        int length = itemsContainer.childCount;

        TC widgetToPrefill = null;
        foreach (var item in itemsData)
        {
            while (index < length)
            {
                var child = itemsContainer.GetChild(index);
                TC selectedWidget = child.GetComponent<TC>();
                ++index;
                // Children without a TC component are hidden and skipped. For example, children
                // [TC, other, TC] with three items use child 0, hide child 1, use child 2 and
                // spawn a new widget for the third item.
                if (selectedWidget == null)
                {
                    child.gameObject.SetActive(false);
                    continue;
                }
                widgetToPrefill = selectedWidget;
                break;
            }

            if (widgetToPrefill == null)
            {
                widgetToPrefill = SpawnWidget(itemsContainer, prefab);
            }

            setItemWidget(widgetToPrefill, item);
            (widgetToPrefill as APropertyBindableBehaviour)?.MakeBindReadyAndRebindAll();

            widgetToPrefill.gameObject.SetActive(true);

            widgetToPrefill = null;
        }

        // Children left over beyond the data are hidden rather than destroyed, so a later call can
        // reuse them.
        for (; index < length; index++)
        {
            itemsContainer.GetChild(index).gameObject.SetActive(false);
        }

        itemsContainer.gameObject.SetActive(true);
    }

    public static TWidget SpawnWidget<TWidget>(Transform container, TWidget prefab, bool activate = false)
        where TWidget : MonoBehaviour
    {
        // The prefab itself is deactivated so that the clone starts inactive; the prefab stays
        // inactive afterwards.
        prefab.gameObject.SetActive(false);
        TWidget widget = UnityEngine.Object.Instantiate(prefab, container, false);
        if (activate)
            widget.gameObject.SetActive(true);
        return widget;
    }

    private static void AddEmptySpriteToViewport(Transform itemsContainer)
    {
        // Looks for a ScrollRect on the container's parent or grandparent. When one exists and the
        // parent has no Graphic, an EmptyGraphic is added to the parent.
        var viewport = itemsContainer.parent;
        var scrollRect = viewport.GetComponent<ScrollRect>();
        if (scrollRect == null && viewport.parent != null)
            scrollRect = viewport.parent.GetComponent<ScrollRect>();
        if (scrollRect != null && viewport.gameObject.GetComponent<Graphic>() == null)
            viewport.gameObject.AddComponent<EmptyGraphic>();
    }
}
