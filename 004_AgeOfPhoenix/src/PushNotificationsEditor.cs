/// <summary>
/// Fills the push notification interface with no-op methods: notifications are reported disabled
/// and the token is an empty string.
/// </summary>
public class PushNotificationsEditor : IPushNotifications
{
    public void ClearAllNotifications()
    {
    }

    public void CreateLocalNotification(string title, string message, long seconds, int kind)
    {
    }

    public void RegisterPushNotificationsService()
    {
    }

    public void UnRegisterPushNotificationsService()
    {
    }

    public bool NotificationsIsEnable()
    {
        return false;
    }

    public string GetPushToken()
    {
        return string.Empty;
    }
}
