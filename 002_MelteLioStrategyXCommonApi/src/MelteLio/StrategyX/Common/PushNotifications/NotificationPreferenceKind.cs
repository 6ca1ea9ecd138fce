/*
 * Flags for notification preferences; combining both members gives the value 3.
 */
using System;

namespace MelteLio.StrategyX.Common.PushNotifications
{
    [Flags]
    public enum NotificationPreferenceKind
    {
        UsualNotification       = 1,
        CriticalNotification    = 2,
    }
}
