// Stand-in for UnityEngine.SystemInfo, DeviceType and GraphicsDeviceType (Unity 5.5/5.6 engine core): facts about
// this machine, as a desktop player with no graphics device reports them.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// The kind of device the player runs on.
    /// </summary>
    public enum DeviceType
    {
        Unknown = 0,
        Handheld = 1,
        Console = 2,
        Desktop = 3
    }

    namespace Rendering
    {
        /// <summary>
        /// The graphics API in use.
        /// </summary>
        public enum GraphicsDeviceType
        {
            OpenGL2 = 0,
            Direct3D9 = 1,
            Direct3D11 = 2,
            Null = 4,
            OpenGLCore = 17
        }
    }

    /// <summary>
    /// Hardware and OS facts of this machine.
    /// </summary>
    public sealed class SystemInfo
    {
        /// <summary>
        /// A stable id of this machine: a hash of its name and user.
        /// </summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                using (SHA1 sha = SHA1.Create())
                {
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                    return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
                }
            }
        }

        public static string deviceName
        {
            get { return Environment.MachineName; }
        }

        public static string deviceModel
        {
            get { return RuntimeInformation.OSArchitecture.ToString(); }
        }

        public static DeviceType deviceType
        {
            get { return DeviceType.Desktop; }
        }

        public static string operatingSystem
        {
            get { return RuntimeInformation.OSDescription; }
        }

        public static int systemMemorySize
        {
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
        }

        public static Rendering.GraphicsDeviceType graphicsDeviceType
        {
            get { return Rendering.GraphicsDeviceType.Null; }
        }

        public static int graphicsDeviceID
        {
            get { return 0; }
        }

        public static string graphicsDeviceName
        {
            get { return "Null Device"; }
        }

        public static string graphicsDeviceVendor
        {
            get { return string.Empty; }
        }

        public static int graphicsShaderLevel
        {
            get { return 0; }
        }
    }
}
