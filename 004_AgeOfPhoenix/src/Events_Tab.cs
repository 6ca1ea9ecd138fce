/*
 * Builds a scrolling events list from the calendar manager and rebuilds it whenever the calendar
 * changes. Renew hides the shield widget, empties the item container, then fills the shield event,
 * the boost events and the ladder groups in that order, so the call order sets the order in which
 * rows appear. Scroll movement only refreshes the bound shadow tint.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Utils;
using UnityEngine.UI;
using AgeOfPhoenix.Client.System.Scripts;

public class Events_Tab : AnItemsTab
{
    public enum TaskType
    {
        Personal = 0,
        Clan = 1,
        Global = 2,
    }

    public enum TaskProgressKind
    {
        NewTask = 0,
        UpcomingTask = 1,
        CompleteTask = 2,
    }

    [SerializeField] Events_TabBoostItem _itemBoostPrefab;

    [SerializeField] Events_TabItem _itemPrefab;

    [SerializeField] GenericBindableWidget _categoryPrefab;

    [SerializeField] Events_TabBoostItem _shieldEventPrefab;
    [SerializeField] GameObject _shieldEmptyPlace;

    [SerializeField] ScrollRect _scrollrect;

    /// <summary>
    /// Alpha is 1 minus the clamped scroll position raised to the power of content height divided
    /// by 100. Example: position 0.5 with 200 units of content gives 0.5^2 = 0.25, so alpha is
    /// 0.75. At the top (position 1) alpha is 0, and at the bottom (position 0) it is 1 for any
    /// positive height. Taller content makes the tint rise faster as the list scrolls down.
    /// </summary>
    [Bindable]
    Color ShadowColor =>
        Color.white.WithAlpha(1f - Mathf.Pow(Mathf.Clamp01(_scrollrect.verticalNormalizedPosition), _scrollrect.content.sizeDelta.y * 0.01f));

    protected override void ActivateCore(object data)
    {
        // The subscription is tied to Lifetime, so each calendar change rebuilds the whole list
        // while the tab lives; the direct Renew call covers the current state.
        Game.State.EventsCalendarManager.ListenEventsCalendarChanged(Lifetime, () => Renew());
        Renew();

        // The scroll position is reset here only when the tab is reached by moving forward in
        // history.
        if (HistoryMovingForward) ResetScrollPosition(true);

        MakeBindReadyAndRebindAll();
    }

    void Renew()
    {
        _shieldEventPrefab.gameObject.SetActive(false);
        _shieldEmptyPlace.SetActive(false);

        // Previously spawned rows are cleared first, so repeated Renew calls start from an empty
        // container.
        ClearContainer(_itemsContainer);

        FillShieldEvent();
        FillEvents();
        FillLadders();
    }

    /// <summary>
    /// The shield widget is a fixed serialized object, not a spawned row; it and its placeholder
    /// are shown together only when the manager returns a shield event.
    /// </summary>
    void FillShieldEvent()
    {
        CalendarItemData shieldEvent = Game.State.EventsCalendarManager.GetShieldEvent();

        if (shieldEvent == null)
        {
            _shieldEventPrefab.gameObject.SetActive(false);
            _shieldEmptyPlace.SetActive(false);
            return;
        }

        _shieldEventPrefab.gameObject.SetActive(true);
        _shieldEmptyPlace.SetActive(true);

        _shieldEventPrefab.CalendarEvent = shieldEvent;
    }

    void FillEvents()
    {

        var calendarEventList = Game.State.EventsCalendarManager.GetEvents();
        FillItems(_itemsContainer, _itemBoostPrefab, calendarEventList, OnEventBoostFilled);
    }

    void OnEventBoostFilled(Events_TabBoostItem item, CalendarItemData _item)
    {
        item.CalendarEvent = _item;
    }

    /// <summary>
    /// Adds up to three groups, active, upcoming and then ended, each with a localized header row
    /// followed by its ladder rows; a group whose list is null or empty gets no header.
    /// </summary>
    void FillLadders()
    {
        var currentLadder = Game.State.EventsCalendarManager.GetLadders(LadderTimeKind.ActiveLadder);
        if (currentLadder != null && currentLadder.Count > 0)
        {
            var button = SpawnWidget<GenericBindableWidget>(ItemsContainer, _categoryPrefab, true);
            button.SetValue("Name", LadderTimeKind.ActiveLadder.GetLocalizedCategory());
            button.MakeBindReadyAndRebindAll();

            FillItems<Events_TabItem, CalendarItemData>(_itemPrefab, currentLadder, (item, data) =>
            {
                item.Init(data, LadderTimeKind.ActiveLadder);
            });
        }


        var upcomingLadder = Game.State.EventsCalendarManager.GetLadders(LadderTimeKind.UpcomingLadder);
        if (upcomingLadder != null && upcomingLadder.Count > 0)
        {
            var button = SpawnWidget<GenericBindableWidget>(ItemsContainer, _categoryPrefab, true);
            button.SetValue("Name", LadderTimeKind.UpcomingLadder.GetLocalizedCategory());
            button.MakeBindReadyAndRebindAll();

            FillItems<Events_TabItem, CalendarItemData>(_itemPrefab, upcomingLadder, (item, data) =>
            {
                item.Init(data, LadderTimeKind.UpcomingLadder);
            });
        }


        var finishedLadder = Game.State.EventsCalendarManager.GetLadders(LadderTimeKind.EndedLadder);
        if (finishedLadder != null && finishedLadder.Count > 0)
        {
            var button = SpawnWidget<GenericBindableWidget>(ItemsContainer, _categoryPrefab, true);
            button.SetValue("Name", LadderTimeKind.EndedLadder.GetLocalizedCategory());
            button.MakeBindReadyAndRebindAll();

            FillItems<Events_TabItem, CalendarItemData>(_itemPrefab, finishedLadder, (item, data) =>
            {
                item.Init(data, LadderTimeKind.EndedLadder);
            });
        }
    }


    /// <summary>
    /// Ignores its argument and rebuilds the whole list through Renew.
    /// </summary>
    void OnEventsBoostChanged(KimgdomEventBoostList eventBoostList)
    {
        Renew();
    }

    /// <summary>
    /// Notifies the binding system so ShadowColor is read again with the new scroll position.
    /// </summary>
    public void OnScrollviewValueChanged()
    {
        RaisePropertyChanged(nameof(ShadowColor));
    }
}
