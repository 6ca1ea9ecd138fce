using MelteLio.StrategyX.Client.Api.Lifetimes;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;

/**
 * Manager has responsibility for information about free shield - cooldown and activation
 */
public class ClientFreeShieldManager : AClientManager
{
    /// <summary>
    /// Fired after every server notification so subscribed interface parts can redraw the timer and
    /// button state.
    /// </summary>
    private Utils.Signal _onStateChanged;
    private LocalTicks _lastActivation;

    public ClientFreeShieldManager(Lifetime lifetime)
    {
        dao = lifetime;
        _onStateChanged = new Utils.Signal(dao);
    }

    /// <summary>
    /// Cooldown
    /// </summary>
    private long CooldownTicks
    {
        get { return (long)Game.Data.GetGameConsts().FreeShieldCooldown.TotalSeconds; }
    }

    /// <summary>
    /// Return string representation of time before  new shield can be activated
    /// </summary>
    public string Timer
    {
        get
        {
            var serverTime = Game.TimeSource.Now;
            // Positive delta means the cooldown has passed. Example: activation at 1000 s with a
            // 3600 s cooldown and now at 4000 s gives -600, so 600 s remain.
            var deltaTimer = serverTime.Subtract(_lastActivation.AddSeconds(CooldownTicks));
            // An empty string means the shield is ready; it switches to empty exactly when
            // CanApplyFreeShield becomes true.
            return deltaTimer.TotalSeconds > 0 ? string.Empty : ((-deltaTimer.TotalSeconds).ToTimeString());
        }
    }

    /// <summary>
    /// True if free shield can be activated (timer is empty)
    /// </summary>
    public bool CanApplyFreeShield
    {
        get
        {
            var serverTime = Game.TimeSource.Now;
            var deltaTimer = serverTime.Subtract(_lastActivation.AddSeconds(CooldownTicks));
            // Uses the same delta as Timer, so the two never disagree; at exactly zero the shield
            // is still not available.
            return deltaTimer.TotalSeconds > 0;
        }
    }

    /// <summary>
    /// Self subscription for server notification
    /// </summary>
    public void OnFreeShieldStateChanged(FreeShieldActivationTicksChangedNotification notif)
    {
        SetLastFreeShieldActivation(notif.LastActivationTicks);
        // The state is stored before firing so listeners read the new activation time.
        _onStateChanged.Fire();
    }

    /// <summary>
    /// Set last free shield activation 
    /// </summary>
    public void SetLastFreeShieldActivation(long lastActivation)
    {
        _lastActivation = new LocalTicks(lastActivation);
    }

    /// <summary>
    /// GUI subscription on any changes of free shield state
    /// </summary>
    public void SubscribeOnFreeChestStateChanged(Lifetime lifetime, System.Action action)
    {
        _onStateChanged.Subscribe(lifetime, action);
    }
}
