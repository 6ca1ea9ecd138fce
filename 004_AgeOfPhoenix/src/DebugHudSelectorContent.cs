/*
 * Debug toggle group for the HUD layout: setting any of the three bindable flags to true stores
 * that kind both locally and in Game.DebugHudKind, while false is ignored, so only a newly
 * selected option changes state. The local kind starts at the enum default, not at the current
 * Game.DebugHudKind.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;

public class DebugHudSelectorContent : Binding.APropertyBindableBehaviour
{
    private HudKind _hudKind;

    [Bindable]
    private bool IsMobile
    {
        get { return _hudKind == HudKind.Mobile; }
        set
        {
            if(value)
            {
				_hudKind = Game.DebugHudKind = HudKind.Mobile;
            }
        }
    }

    [Bindable]
    private bool IsStandalone
    {
        get { return _hudKind == HudKind.Standalone; }
        set
        {
            if(value)
            {
				_hudKind = Game.DebugHudKind = HudKind.Standalone;
            }
        }
    }

    [Bindable]
    private bool IsWebGl
    {
        get { return _hudKind == HudKind.WebGl; }
        set
        {
            if(value)
            {
				_hudKind = Game.DebugHudKind = HudKind.WebGl;
            }
        }
    }

    public void Init()
    {
        MakeBindReadyAndRebindAll();
    }
}
