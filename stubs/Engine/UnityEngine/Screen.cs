// Stand-in for UnityEngine.Screen and SleepTimeout (Unity 5.5/5.6 engine core): a fixed 1280x720 desktop window.
namespace UnityEngine
{
    /// <summary>
    /// The player's window: a fixed size, as no window opens.
    /// </summary>
    public sealed class Screen
    {
        public static int width
        {
            get { return 1280; }
        }

        public static int height
        {
            get { return 720; }
        }

        public static float dpi
        {
            get { return 96f; }
        }

        public static bool fullScreen { get; set; }

        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    /// <summary>
    /// Values of Screen.sleepTimeout.
    /// </summary>
    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
