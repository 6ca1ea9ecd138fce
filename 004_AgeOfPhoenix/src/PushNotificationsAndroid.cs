/*
 * Implements the push notification interface by calling static methods of a Java notification
 * class through Unity's Android bridge. Local notifications are added with a title, message, delay
 * in seconds and kind. Remote registration sends the sender id to registerGCM, and the token is
 * read back with getRegistrationId.
 */
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class PushNotificationsAndroid : IPushNotifications
{
    private AndroidJavaObject inst;
    private string androidClassName = "com.jalmeren.localnotifications.NotificationsManager";
    
    /// <summary>
    /// Creates the Java object on first use and reuses it afterwards. Every call on it is
    /// CallStatic, so the methods are static on that Java class.
    /// </summary>
    private AndroidJavaObject notifManager
    {
        get
        {
            if (inst == null)
            {
                inst = new AndroidJavaObject(androidClassName);
            }

            return inst;
        }
    }

    private string androidProjectId
    {
        get { return "YOUR_GCM_SENDER_ID"; }
    }

    public void ClearAllNotifications()
    {
        // Passes the number of members in TimerKind, not a list of ids.
        notifManager.CallStatic("removeLocalNotifications", System.Enum.GetValues(typeof(TimerKind)).Length);
    }

    public void CreateLocalNotification(string title, string message, long seconds, int kind)
    {
        notifManager.CallStatic("addLocalNotification", title, message, seconds, kind);
    }
    
    public void RegisterPushNotificationsService()
    {
        notifManager.CallStatic<string>("registerGCM", androidProjectId);
    }

    public void UnRegisterPushNotificationsService()
    {
        notifManager.CallStatic("unregisterGCM");
    }

    public bool NotificationsIsEnable()
    {
        return notifManager.CallStatic<bool>("isNotificationEnabled");
    }

    public string GetPushToken()
    {
        return notifManager.CallStatic<string>("getRegistrationId");
    }
}
