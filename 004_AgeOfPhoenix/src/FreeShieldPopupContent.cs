/*
 * Popup for the free shield: binds whether one can be applied, its duration and cooldown texts
 * from the game constants, the free shield timer and the remaining time of any active
 * attack-immunity booster. Show subscribes to free shield and booster changes so the bindings
 * refresh, and ApplyShield asks the server to activate it, closing on success and showing the
 * server's error otherwise.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class FreeShieldPopupContent : PopupContent
{
    [Bindable]
    private bool CanApplyShield { get { return Game.State.FreeShieldManager.CanApplyFreeShield; } }

    [Bindable]
    private string TextDescription1
    {
        get
        {
            // Truncated to whole hours; e.g. a 7.5 hour duration shows as 7.
            int hourse = (int)Game.Data.GetGameConsts().FreeShieldDuration.TotalHours;
            return string.Format(I2.Loc.ScriptLocalization.Get("FreeShield_Desc1"), hourse);
        }
    }

    [Bindable]
    private string TextDescription2
    {
        get
        {
            int hourse = (int)Game.Data.GetGameConsts().FreeShieldCooldown.TotalHours;
            return string.Format(I2.Loc.ScriptLocalization.Get("FreeShield_Desc2"), hourse);
        }
    }

    [Bindable]
    private string ShieldTimer { get { return Game.State.FreeShieldManager.Timer; } }

    /// <summary>
    /// Always true, so whatever binds to it is always shown.
    /// </summary>
    [Bindable]
    private bool HaveActiveShield { get { return true; } }

    [Bindable]
    private string ActiveShieldTimer
    {
        get
        {
            // An active attack-immunity booster counts as the current shield.
            ActiveBoosterCardData data = Game.State.Boosters.GetActiveBooster(BoostKind.AttackImmuneFlag);
            if(data == null)
                return I2.Loc.ScriptLocalization.FreeShield_NoShield;

            TimerInfo timer = Game.Timers.GetTimerInfo(data.TimerId);
            // With a booster but no timer info, only the label is shown, followed by a space and
            // nothing else.
            return I2.Loc.ScriptLocalization.FreeShield_Unavailable + " " + (timer == null ? string.Empty : timer.SecondsToFinish(Game.TimeSource.Now).ToTimerStr());
        }
    }

    protected override void Show(object data)
    {
        // Both subscriptions end when the popup closes or is covered; a later show subscribes again.
        Game.State.FreeShieldManager.SubscribeOnFreeChestStateChanged(LifetimeDefinition.Lifetime, RebindAll);
        Game.State.Boosters.SubscribeMarkerChanged(LifetimeDefinition.Lifetime, (boost) => RebindAll());

        MakeBindReadyAndRebindAll();

        base.Show(data);
    }

    public void ApplyShield()
    {
        Game.Rpc.ActivateFreeShield(MelteLio.StrategyX.Common.Api.Void.Instance).Then(req =>
        {
            if(req.Result)
                CloseSelf();
            else
                Game.UI.Manager.ShowError(req.ErrorMessageId);
        });
    }
}
