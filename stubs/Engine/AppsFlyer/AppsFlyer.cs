// Stand-in for the AppsFlyer SDK for Unity (global class AppsFlyer): it records nothing.
using System.Collections.Generic;

/// <summary>
/// Attribution and in-app event tracking; every call is dropped.
/// </summary>
public static class AppsFlyer
{
    public static void setIsDebug(bool shouldEnable)
    {
    }

    public static void setAppsFlyerKey(string key)
    {
    }

    public static void setAppID(string appleAppId)
    {
    }

    public static void init(string devKey)
    {
    }

    public static void setCustomerUserID(string id)
    {
    }

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
    }
}
