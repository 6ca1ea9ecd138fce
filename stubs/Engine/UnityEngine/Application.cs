// Stand-in for UnityEngine.Application and its enums (Unity 5.5/5.6 engine core). The stand-in reports the platform the
// client is built for, Android (its bundle manifest path says so), but runs on this machine: there is no browser, store,
// web page or advertising id. Its folders sit under <temp>/AgeOfPhoenix.
using System;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    /// <summary>
    /// The platform the player runs on.
    /// </summary>
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    /// <summary>
    /// How the device reaches the internet.
    /// </summary>
    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    /// <summary>
    /// Priority of background loading threads.
    /// </summary>
    public enum ThreadPriority
    {
        Low = 0,
        BelowNormal = 1,
        Normal = 2,
        High = 4
    }

    /// <summary>
    /// The language of the operating system.
    /// </summary>
    public enum SystemLanguage
    {
        Afrikaans = 0,
        Arabic = 1,
        Basque = 2,
        Belarusian = 3,
        Bulgarian = 4,
        Catalan = 5,
        Chinese = 6,
        Czech = 7,
        Danish = 8,
        Dutch = 9,
        English = 10,
        Estonian = 11,
        Faroese = 12,
        Finnish = 13,
        French = 14,
        German = 15,
        Greek = 16,
        Hebrew = 17,
        Hungarian = 18,
        Icelandic = 19,
        Indonesian = 20,
        Italian = 21,
        Japanese = 22,
        Korean = 23,
        Latvian = 24,
        Lithuanian = 25,
        Norwegian = 26,
        Polish = 27,
        Portuguese = 28,
        Romanian = 29,
        Russian = 30,
        SerboCroatian = 31,
        Slovak = 32,
        Slovenian = 33,
        Spanish = 34,
        Swedish = 35,
        Thai = 36,
        Turkish = 37,
        Ukrainian = 38,
        Vietnamese = 39,
        ChineseSimplified = 40,
        ChineseTraditional = 41,
        Unknown = 42
    }

    /// <summary>
    /// Run-time data of the player and its host machine.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// Receives each log message.
        /// </summary>
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        /// <summary>
        /// Receives the advertising id.
        /// </summary>
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        private static readonly string _root = Path.Combine(Path.GetTempPath(), "AgeOfPhoenix");

        public static event LogCallback logMessageReceived;

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        public static bool isEditor
        {
            get { return false; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        public static bool isWebPlayer
        {
            get { return false; }
        }

        public static string version
        {
            get { return "1.0.0"; }
        }

        public static string dataPath
        {
            get { return Folder("Data"); }
        }

        public static string streamingAssetsPath
        {
            get { return Folder(Path.Combine("Data", "StreamingAssets")); }
        }

        public static string persistentDataPath
        {
            get { return Folder("Persistent"); }
        }

        public static string temporaryCachePath
        {
            get { return Folder("Cache"); }
        }

        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                if (string.IsNullOrEmpty(culture.Name))
                {
                    return SystemLanguage.English;
                }
                SystemLanguage language;
                return Enum.TryParse(new CultureInfo(culture.TwoLetterISOLanguageName).EnglishName.Split(' ')[0], out language) ? language : SystemLanguage.Unknown;
            }
        }

        /// <summary>
        /// Reports the machine's network: reachable by local area network when an interface is up.
        /// </summary>
        public static NetworkReachability internetReachability
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }

        public static bool runInBackground { get; set; }

        public static int targetFrameRate { get; set; }

        public static ThreadPriority backgroundLoadingPriority { get; set; }

        public static void Quit()
        {
            EngineLoop.Quit();
        }

        /// <summary>
        /// There is no browser or store to hand the URL to: it goes to the log.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: " + url);
        }

        /// <summary>
        /// Runs script in the hosting web page; there is none, so nothing happens.
        /// </summary>
        public static void ExternalEval(string script)
        {
        }

        /// <summary>
        /// Calls a function of the hosting web page; there is none, so nothing happens.
        /// </summary>
        public static void ExternalCall(string functionName, params object[] args)
        {
        }

        /// <summary>
        /// There is no advertising id: answers false and never calls back.
        /// </summary>
        public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback delegateMethod)
        {
            return false;
        }

        internal static bool HasLogListeners
        {
            get { return logMessageReceived != null; }
        }

        internal static void RaiseLogMessage(string condition, string stackTrace, LogType type)
        {
            LogCallback callback = logMessageReceived;
            if (callback != null)
            {
                callback(condition, stackTrace, type);
            }
        }

        private static string Folder(string relative)
        {
            string path = Path.Combine(_root, relative);
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
