// Stand-in for small engine-core script helpers (Unity 5.5/5.6): ISerializationCallbackReceiver, JsonUtility,
// UnityEngine.Profiler (the 5.x name), Network.player and AndroidJavaObject/AndroidJavaClass.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Callbacks around the engine's serialization; Instantiate and Resources.Register call OnAfterDeserialize.
    /// </summary>
    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();

        void OnAfterDeserialize();
    }

    /// <summary>
    /// Objects from JSON of their public fields, as the engine's JsonUtility.
    /// </summary>
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions _options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json)
        {
            return string.IsNullOrEmpty(json) ? default(T) : JsonSerializer.Deserialize<T>(json, _options);
        }
    }

    /// <summary>
    /// The 5.x profiler settings; nothing is profiled.
    /// </summary>
    public sealed class Profiler
    {
        public static int maxNumberOfSamplesPerFrame { get; set; }
    }

    /// <summary>
    /// This machine as a player of the legacy network API.
    /// </summary>
    public struct NetworkPlayer
    {
        public string ipAddress
        {
            get
            {
                foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address))
                    {
                        return address.ToString();
                    }
                }
                return IPAddress.Loopback.ToString();
            }
        }
    }

    /// <summary>
    /// The legacy network API: only the local player.
    /// </summary>
    public class Network
    {
        public static NetworkPlayer player
        {
            get { return new NetworkPlayer(); }
        }
    }

    /// <summary>
    /// A Java object over JNI. There is no Java VM here: calls do nothing; one that returns a Java object returns
    /// another such object, any other call the default (a string null).
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
        }

        public void Call(string methodName, params object[] args)
        {
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Result<T>();
        }

        public void CallStatic(string methodName, params object[] args)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Result<T>();
        }

        public T Get<T>(string fieldName)
        {
            return Result<T>();
        }

        public T GetStatic<T>(string fieldName)
        {
            return Result<T>();
        }

        public void Dispose()
        {
        }

        private static T Result<T>()
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(null) : default(T);
        }
    }

    /// <summary>
    /// A Java class over JNI; see AndroidJavaObject.
    /// </summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
