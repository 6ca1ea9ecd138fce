/*
 * Keeps one persistent push notification manager, built on first access and kept across scene
 * loads, using the Android provider. On Start it registers for remote pushes, then clears local
 * notifications; they are cleared again each time the app resumes. After registering, it polls
 * every half second until a token is available. It then sends that token to the server with the
 * device language, platform and UTC offset.
 */
using System;
using System.Collections;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;

public class PushNotificationsManager : MonoBehaviour
{
    private static PushNotificationsManager _instance;
    private IPushNotifications _provider;
    private bool _inited;

    #region PublicUsage

    /// <summary>
    /// Creating the object runs Init before Start; a later call to this getter runs Init if it has
    /// not run yet.
    /// </summary>
    public static PushNotificationsManager GetInstance
    {
        get
        {
            if (_instance != null)
            {
                if (!_instance._inited)
                {
                    _instance.Init();
                }
                return _instance;
            }
            // The GameObject is created with the component already attached, and Init runs before
            // its Start so _provider is set when Start uses it.
            _instance = new GameObject("PushNotificationsManager", typeof(PushNotificationsManager))
                .GetComponent<PushNotificationsManager>();
            DontDestroyOnLoad(_instance.gameObject);
            _instance.Init();
            return _instance;
        }
    }

    public void Init()
    {
        if (_inited)
        {
            return;
        }
        _provider = new PushNotificationsAndroid(); 
        _inited = true;
    }

    private void Start()
    {
        RegisterPushNotifications();
        ClearLocalNotifications();
    }

    /// <summary>
    /// Clearing only on resume, not on pause, leaves local notifications scheduled while the app is
    /// in the background.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
        if (!pause)
        {
            ClearLocalNotifications();
        }
    }

    public void RegisterPushNotifications()
    {
        _provider.RegisterPushNotificationsService();
        StartCoroutine(WaitForPushNotificationRegistration());
    }

    public void UnregisterClientForPushNotifications()
    {
        _provider.UnRegisterPushNotificationsService();
    }

    /// <summary>
    /// Polls GetPushToken every 0.5 seconds while the GameObject exists and the token is null or
    /// empty, then sends the token.
    /// </summary>
    private IEnumerator WaitForPushNotificationRegistration()
    {
        while (gameObject && string.IsNullOrEmpty(_provider.GetPushToken()))
        {
            yield return new WaitForSeconds(0.5f);
        }
        SendPushTokenToServer(_provider.GetPushToken());
    }

    #endregion

    #region PrivateMethods

    private void SendPushTokenToServer(string token)
    {
        // The system language name is parsed case-insensitively as a LanguageKind. A name with no
        // matching member makes Enum.Parse throw an ArgumentException.
        var language = (LanguageKind)Enum.Parse(typeof(LanguageKind), Application.systemLanguage.ToString(), true);
        var timeTone = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
        // Only whole hours are kept. For example, an offset of +5:30 sends 5, and -3:30 sends -3.
        var utcOffSetHours = timeTone.Hours;
        Game.Rpc.RegisterDeviceData(new DeviceData()
        {
            DeviceLanguage = language,
            DevicePlatform = GetDevicePlatform(),
            DeviceToken = token,
            TimeZone = utcOffSetHours
        });
    }

    private DevicePlatform GetDevicePlatform()
    {
        return DevicePlatform.Android;
    }

    #endregion
    
    #region UnityNotifications
    
    public bool IsPushEnableInSettings()
    {
        return _provider.NotificationsIsEnable();
    }

    private void ClearLocalNotifications()
    {
        _provider.ClearAllNotifications();
    }

    #endregion
}
