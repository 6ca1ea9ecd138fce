using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Core
{
    /// <summary>
    /// How capable the device is, for the quality settings a first run starts with.
    /// </summary>
    public enum QualityLevel
    {
        Low,
        Medium,
        High
    }

    /// <summary>
    /// Rates the device by its memory.
    /// </summary>
    public static class QualityManager
    {
        public static QualityLevel DeviceLevel
        {
            get
            {
                // Megabytes of system memory.
                var memory = SystemInfo.systemMemorySize;
                if (memory < 1536)
                    return QualityLevel.Low;
                if (memory < 3072)
                    return QualityLevel.Medium;
                return QualityLevel.High;
            }
        }
    }
}
