/*
 * Extends the boosts panel with two extra rows after the boost widgets, one for experience and one
 * for influence, each built from a generic bindable prefab. Both overloads first fill the boost
 * rows through the base Initialize, then append the extra rows to the same container.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Core.Extensions;
using UnityEngine;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using I2.Loc;

public class UpgradeBoostsPanel : BoostsPanel
{
     [SerializeField]
     GenericBindableWidget _influenceAndXPPrefab;

     public void Initialize(IEnumerable<SimpleBoostValue> boosts, ulong experience, ulong influence)
    {
        Initialize(boosts);
        InitializeExpAndInfluence(experience, influence);
    }

    public void Initialize(IEnumerable<UpgradeBoostValue> boosts, ulong experience, ulong influence)
    {
        Initialize(boosts);
        InitializeExpAndInfluence(experience, influence);
    }

    private void InitializeExpAndInfluence(ulong experience, ulong influence)
    {
        // Each extra row is preceded by a separator when one is configured.
        InstantiateLayoutSeparator();
        var expWidget = SpawnWidget<GenericBindableWidget>(_itemsContainer, _influenceAndXPPrefab);
        expWidget.SetValue("Icon", IconPreloader.LoadExternalSprite("xp_bonus_percent_pic"));
        expWidget.SetValue("Name", ScriptLocalization.Experience);
        // The value is shown with a leading plus sign after ToCommaString formatting.
        expWidget.SetValue("Value", string.Format("+{0}", experience.ToCommaString()));

        InstantiateLayoutSeparator();
        var influenceWidget = SpawnWidget<GenericBindableWidget>(_itemsContainer, _influenceAndXPPrefab);
        influenceWidget.SetValue("Icon", IconPreloader.LoadExternalSprite("15_power"));
        influenceWidget.SetValue("Name", ScriptLocalization.Influence);
        influenceWidget.SetValue("Value", string.Format("+{0}", influence.ToCommaString()));

        // Rebinding happens only after all three values are set on both widgets.
        expWidget.MakeBindReadyAndRebindAll();
        influenceWidget.MakeBindReadyAndRebindAll();
    }

    void InstantiateLayoutSeparator()
    {
        if (_layoutSeparator == null) return;

        var separator = Instantiate(_layoutSeparator, _itemsContainer);
        // The scale is reset to one after parenting to the container.
        separator.transform.localScale = Vector3.one;
    }
}
