/*
 * Sends a one-time batch of device and client facts for the current user, one GET request per
 * fact, to the userinfo page under DorneroAnalyticsStrategy.Domain. LogUserInfo does nothing in
 * debug builds or once a PlayerPrefs marker exists. It writes and saves that marker before
 * building the requests, so a send that is cut short is not retried on a later launch. The nine
 * URLs go into a queue that DoQueueRequest drains one at a time, starting the next request only
 * after the previous one's coroutine has finished.
 */
namespace AgeOfPhoenix.Client.System.Scripts.Analytics
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Linq;

    using Assets.System.Core;

    using UnityEngine;

    using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;

    public static class DorneroAnalytics
    {
        public static void LogUserInfo()
        {
            if (Game.IsDebug)
            {
                return;
            }

            if (PlayerPrefs.HasKey("PWLoggedDeviceInfo"))
            {
                return;
            }

            PlayerPrefs.SetString("PWLoggedDeviceInfo", string.Format("PWLoggedDeviceInfo has been triggered already"));
            PlayerPrefs.Save();

            // Requires StartUserInfo to be set by the time this runs.
            var userId = Game.State.StartUserInfo.UserId.Id;

            var queue = new Queue<string>();
            // deviceId is empty, so the platform value is just the platform name.
            var deviceId = string.Empty;
            // Each URL carries a fixed FilterId from 1 to 9 paired with its FilterName, e.g.
            // FilterId=3 with Locale.
            var platformUrl = string.Format(DorneroAnalyticsStrategy.Domain + "userinfo.php?UserId={0}&FilterId={1}&FilterName=Platform&Value={2}", userId, 1, Uri.EscapeUriString(string.Concat(Application.platform, deviceId)));
            queue.Enqueue(platformUrl);
            var deviceNameUrl = string.Format(DorneroAnalyticsStrategy.Domain + "userinfo.php?UserId={0}&FilterId={1}&FilterName=DeviceName&Value={2}", userId, 2, Uri.EscapeDataString(SystemInfo.deviceName));
            queue.Enqueue(deviceNameUrl);
            var localeUrl = string.Format(DorneroAnalyticsStrategy.Domain + "userinfo.php?UserId={0}&FilterId={1}&FilterName=Locale&Value={2}", userId, 3, Uri.EscapeUriString(Application.systemLanguage.ToString()));
            queue.Enqueue(localeUrl);
            var osVersionUrl = string.Format(DorneroAnalyticsStrategy.Domain + "userinfo.php?UserId={0}&FilterId={1}&FilterName=OsVesrion&Value={2}", userId, 4, Uri.EscapeUriString(SystemInfo.operatingSystem));
            queue.Enqueue(osVersionUrl);
            var clientVersionUrl = string.Format(DorneroAnalyticsStrategy.Domain + "userinfo.php?UserId={0}&FilterId={1}&FilterName=ClientVersion&Value={2}", userId, 5, Uri.EscapeUriString(SettingsHelper.BuildVersion));
            queue.Enqueue(clientVersionUrl);
            var ramSizeUrl = string.Format(DorneroAnalyticsStrategy.Domain + "userinfo.php?UserId={0}&FilterId={1}&FilterName=RamSize&Value={2}", userId, 6, Uri.EscapeUriString(SystemInfo.systemMemorySize.ToString()));
            queue.Enqueue(ramSizeUrl);
            var dimensionXUrl = string.Format(DorneroAnalyticsStrategy.Domain + "userinfo.php?UserId={0}&FilterId={1}&FilterName=DimensionX&Value={2}", userId, 7, Uri.EscapeUriString(Screen.width.ToString()));
            queue.Enqueue(dimensionXUrl);
            var dimensionYUrl = string.Format(DorneroAnalyticsStrategy.Domain + "userinfo.php?UserId={0}&FilterId={1}&FilterName=DimensionY&Value={2}", userId, 8, Uri.EscapeUriString(Screen.height.ToString()));
            queue.Enqueue(dimensionYUrl);
            var gpuUrl = string.Format(DorneroAnalyticsStrategy.Domain + "userinfo.php?UserId={0}&FilterId={1}&FilterName=GPU&Value={2}", userId, 9, Uri.EscapeUriString(SystemInfo.graphicsDeviceType.ToString()));
            queue.Enqueue(gpuUrl);
            Game.Run(DoQueueRequest(queue));
        }

        static IEnumerator DoQueueRequest(Queue<string> queue)
        {
            // An empty queue ends the chain.
            if (!queue.Any()) yield break;
            // Waits for one request, then starts a fresh coroutine for the rest instead of
            // looping, so every link of the chain shares the same queue.
            yield return Game.Run(DoRequest(queue.Dequeue()));
            Game.Run(DoQueueRequest(queue));
        }

        /// <summary>
        /// Plain GET; the response is awaited and the WWW disposed, but the result is not read.
        /// </summary>
        static IEnumerator DoRequest(string url)
        {
            using (var www = new WWW(url))
            {
                yield return www;
            }
        }
    }
}
