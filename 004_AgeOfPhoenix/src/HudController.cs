/*
 * Scene behaviour that connects the HUD view to the game's state machine. On Awake it creates a
 * lifetime nested in the game's lifetime, gives the HUD the UI camera, registers itself as the
 * game's HUD and listens for state changes. Each change is passed to the HUD and announced to
 * bindings through the GameState property. Destroying the object terminates the lifetime that the
 * listener was registered with.
 */
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Hud;
using System;
using UnityEngine;

public class HudController : APropertyBindableBehaviour
{
    [SerializeField]
    private HudBase _hud;
    public Camera TempCamera;

    protected LifetimeDefinition LifetimeDefinition { get; set; }

    protected Lifetime Lifetime
    {
        get
        {
            // Valid only after Init has run; before that LifetimeDefinition is null.
            return LifetimeDefinition.Lifetime;
        }
    }

    [Bindable]
    public bool IsPCVersion
    {
        get
        {
            return AgeOfPhoenix.Client.Assets.System.Core.Game.IsPCVersion;
        }
    }

    /// <summary>
    /// Typed as Enum so the binding system can read it, with ReturnType naming the concrete enum.
    /// </summary>
    [Bindable(ReturnType = typeof(AgeOfPhoenix.Client.Assets.System.Scripts.Components.State.GameState))]
    public Enum GameState { get { return AgeOfPhoenix.Client.Assets.System.Core.Game.Manager.CurrentState; } }

    public HudBase Hud
    {
        get { return _hud; }
    }

    void Awake()
    {
        Init();

        // The camera is disabled only after Init, so it stays on if Init throws.
        TempCamera.enabled = false;
    }

    void Init()
    {
        LifetimeDefinition = Lifetimes.Define(AgeOfPhoenix.Client.Assets.System.Core.Game.Lifetime);

        _hud.Init(AgeOfPhoenix.Client.Assets.System.Core.Game.UI.Camera);
        // Publishes this controller through the game's internal registry so other code can reach
        // the HUD.
        AgeOfPhoenix.Client.Assets.System.Core.Game.Internal.Hud = this;

        AgeOfPhoenix.Client.Assets.System.Core.Game.Manager.ListenStateChanged(Lifetime, OnGameGameStateChanged);
    }

    void OnDestroy()
    {
        // Null if Awake never ran or failed before the definition was created.
        if (LifetimeDefinition != null)
            LifetimeDefinition.Terminate();
    }

    void OnGameGameStateChanged()
    {
        _hud.SwitchState(AgeOfPhoenix.Client.Assets.System.Core.Game.Manager.CurrentState);
        // The string must match the GameState property name for bound views to refresh.
        RaisePropertyChanged("GameState");
    }

    public void HideBottomPanel()
    {
        _hud.HideHud();
    }

    public void ShowBottomPanel()
    {
        _hud.ShowHud();
    }
}
