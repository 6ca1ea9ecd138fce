/*
 * Treats SendLevels as a bit mask of notification kinds, read and changed one kind at a time.
 */
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.PushNotifications;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions
{
    public static class NotificationPreferencesEx
    {
        public static bool HasFlag(this NotificationPreferences prefs, NotificationPreferenceKind kind)
        {
            // True only when every bit of kind is set: with SendLevels 5 (binary 101), kind 4 is
            // set and kind 2 is not.
            return  (prefs.SendLevels & (int)kind) == (int)kind;
        }
        
        public static void SetFlag(this NotificationPreferences prefs, NotificationPreferenceKind kind, bool setFlag)
        {
            // Setting ORs the bits in, and clearing ANDs with their complement, so clearing 4 from
            // 5 leaves 1.
            if (setFlag)
                prefs.SendLevels |= (int) kind;
            else prefs.SendLevels &= ~(int) kind;

            Debug.LogWarning("prefs = " +  prefs.SendLevels);
        }
    }
}
