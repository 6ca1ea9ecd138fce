/*
 * Holds an Active or Inactive state per ButtonKind and pushes it to every registered CityButton of
 * that kind. Initialize subscribes to the campaign manager's act changes and applies the act it
 * currently holds. Every kind named in the act's UnlockButtons becomes Inactive, and all other
 * registered kinds are set Active. Buttons that register later pick up a stored state for their
 * kind, and each full state replacement notifies the subscribed listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.System.Core;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

public class CityButtonsManager : AClientManager
{
    public enum CityButtonState
    {
        Active,
        Inactive
    }

    Dictionary<ButtonKind, List<CityButton>> _registeredButtons;
    Dictionary<ButtonKind, CityButtonState> _currentState;
    List<Action> _listenersOnCityButtonsManagerStateChanged;

    public CityButtonsManager(Lifetime lifetime)
    {
        dao = lifetime;
        _registeredButtons = new Dictionary<ButtonKind, List<CityButton>>();
        _currentState = new Dictionary<ButtonKind, CityButtonState>();    
        _listenersOnCityButtonsManagerStateChanged = new List<Action>();
    }

    public void SubscribeOnStateCaptured(Lifetime lifetime, Action action)
    {
        // Each listener is stored against the intersection of this manager's lifetime and the
        // caller's lifetime, and it fires only from OnStateChanged.
        _listenersOnCityButtonsManagerStateChanged.Add(Lifetimes.CreateIntersection(dao, lifetime).Lifetime, action);
    }
    
    public override IEnumerator Initialize()
    {
        Game.State.CampaignManager.SubscribeOnActChanged(dao, OnCampaignActChanged);
        // The current act is applied at once, so buttons reflect the campaign before any further
        // act-change notification arrives.
        OnCampaignActChanged(Game.State.CampaignManager.CurrentAct);
        yield break;
    }

    public void Register(CityButton button)
    {
        if (_registeredButtons.ContainsKey(button.Kind))
        {
            var buttons = _registeredButtons[button.Kind];
            buttons.Add(button);
            _registeredButtons[button.Kind] = buttons;
        }
        else
        {
            var buttons = new List<CityButton>{button};
            _registeredButtons.Add(button.Kind, buttons);    
        }

        // A kind with no stored entry leaves the new button untouched, whereas OnStateChanged
        // would set it Active.
        if (_currentState.ContainsKey(button.Kind))
        {
            button.SetState(_currentState[button.Kind]);
        }
    }

    public void SetState(Dictionary<ButtonKind, CityButtonState> state)
    {
        // The caller's dictionary is kept by reference, so later SetButtonState calls write into
        // that same dictionary.
        _currentState = state;
        OnStateChanged();
    }

    void OnStateChanged()
    {
        foreach (var buttons in _registeredButtons)
        {
            if (_currentState.ContainsKey(buttons.Key))
            {
                buttons.Value.ForEach(b => b.SetState(_currentState[buttons.Key]));
            }
            else
            {
                // A kind missing from the state is treated as Active, the same default
                // GetButtonState returns.
                buttons.Value.ForEach(b => b.SetState(CityButtonState.Active));
            }
        }

        _listenersOnCityButtonsManagerStateChanged.ToList().ForEach(listener => Catch.Error(() => listener(),
            "Exception while firing event CityButtonsManager->OnStateChanged: {0}"));
    }

    void OnCampaignActChanged(CampaignActState actState)
    {
        if (actState == null || actState.Descriptor == null)
        {
            return;
        }

        var newState = new Dictionary<ButtonKind, CityButtonState>();
        foreach (string buttonKind in actState.Descriptor.UnlockButtons)
        {
            // Null or empty entries in UnlockButtons are skipped rather than converted.
            if (String.IsNullOrEmpty(buttonKind))
            {
                continue;
            }
            
            // Dictionary.Add throws if two entries convert to the same ButtonKind.
            newState.Add(buttonKind.ToEnum<ButtonKind>(), CityButtonState.Inactive);     
        }
        
        SetState(newState);
    }
    
    /// <summary>
    /// This updates the buttons and the stored state without firing the state-changed listeners.
    /// </summary>
    public void SetButtonState(ButtonKind kind, CityButtonState state)
    {
        List<CityButton> buttons;
        if (_registeredButtons.TryGetValue(kind, out buttons))
        {
            buttons.ForEach(b => b.SetState(state));
        }

        if (_currentState.ContainsKey(kind))
        {
            _currentState[kind] = state;
        }
        else
        {
            _currentState.Add(kind, state);
        }
    }

    public CityButtonState GetButtonState(ButtonKind kind)
    {
        if (_currentState.ContainsKey(kind))
        {
            return _currentState[kind];
        }
        return CityButtonState.Active;
    }


    public CityButtonState GetButtonState(BuildingType type)
    {
        return GetButtonState(BuildingTypeToButtonKind(type));
    }

    /// <summary>
    /// A building type that is not mapped gives Empty. GetButtonState then reports Active for it
    /// unless Empty has its own entry.
    /// </summary>
    public ButtonKind BuildingTypeToButtonKind(BuildingType type)
    {
        switch (type)
        {
            case BuildingType.Citadel:
                return ButtonKind.MenuProfile;
            case BuildingType.Inn:
                return ButtonKind.HudHero;
            case BuildingType.HeroHouse:
                return ButtonKind.MenuAcademy;
            case BuildingType.WatchTower:
            case BuildingType.Walls:
                return ButtonKind.KingdomWatchTower;
            case BuildingType.Barracks:
            case BuildingType.Sawmill:
            case BuildingType.Terminal:
                return ButtonKind.MenuMarches;
            default:
                return ButtonKind.Empty;
        }
    }
}
