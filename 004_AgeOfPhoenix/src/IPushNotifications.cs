/// <summary>
/// A platform's push and local notification service, as PushNotificationsManager drives it.
/// </summary>
public interface IPushNotifications
{
    void ClearAllNotifications();

    void RegisterPushNotificationsService();

    void UnRegisterPushNotificationsService();

    bool NotificationsIsEnable();

    /// <summary>
    /// Empty until the service has a token.
    /// </summary>
    string GetPushToken();
}
