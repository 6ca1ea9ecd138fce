// Stand-in for the game server's answers (part of the game server stand-in, see GameServer.cs). Every IActionService
// method, found by reflection, gets a plain response of its declared type: a new instance whose required members are
// set (messages to plain instances, strings empty, BoolAck true). The start gets more: CheckVersion, Register (a
// login token), Login, GetCurrentGD (the made-up game data of Data/gd.xml, framed and compressed as the client reads
// it) and GetFullState (the made-up user and city of Data/state.xml, at the current server time).
// Login knows only the tokens Register gave out in this run and refuses any other with InvalidToken.
// It keeps the calls it has answered (name and request), and a response set for a method is sent for it instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Xml.Serialization;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;

namespace GameServer
{
    /// <summary>
    /// A call the server has answered: the IActionService method's name and its request.
    /// </summary>
    public class Call
    {
        public string Name;
        public object Request;
    }

    /// <summary>
    /// Answers a call by method name from the request bytes; null for a name IActionService lacks.
    /// </summary>
    public class Answers
    {
        private const long GdVersion = 1;
        private const long UserId = 1;
        private const int MaxDepth = 8;

        private readonly Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly Dictionary<string, object> _set = new Dictionary<string, object>();
        private readonly List<Call> _calls = new List<Call>();
        private readonly string _statePath;

        public Answers(string dataFolder)
        {
            foreach (var method in typeof(IActionService).GetMethods())
            {
                _methods[method.Name] = method;
            }
            Gd = ReadXml<GDBundle>(Path.Combine(dataFolder, "gd.xml"));
            _statePath = Path.Combine(dataFolder, "state.xml");
        }

        public object Answer(string methodName, byte[] data)
        {
            MethodInfo method;
            if (!_methods.TryGetValue(methodName, out method))
            {
                return null;
            }
            var request = OurSerializer.Deserialize(method.GetParameters()[0].ParameterType, new MemoryStream(data));
            object response;
            lock (_calls)
            {
                _calls.Add(new Call { Name = methodName, Request = request });
                if (_set.TryGetValue(methodName, out response))
                {
                    return response;
                }
            }
            return Default(methodName, request);
        }

        /// <summary>
        /// What the stand-in answers of itself to a call of the method (a test may change it and Set it).
        /// </summary>
        public object Default(string methodName, object request = null)
        {
            switch (methodName)
            {
                case "CheckVersion":
                    return Fill(new ServerVersionResponse { Result = new BoolAck(true), ServerVersion = Version() }, 0);
                case "Register":
                    return Fill(new RegistrationResponse { RegistrationResult = new BoolAck(true), Token = NewToken() }, 0);
                case "Login":
                    return Login((LoginRequest) request);
                case "GetCurrentGD":
                    return new GDBytes { Bytes = GdBytes() };
                case "GetFullState":
                    var state = ReadXml<UserFullState>(_statePath);
                    state.ServerTime = DateTime.UtcNow.Ticks;
                    Fill(state, 0);
                    // The hero is at home: InMarch, required in the contract, names the march the hero is on.
                    state.Hero.InMarch = null;
                    return state;
            }
            return Plain(_methods[methodName].ReturnType, 0);
        }

        /// <summary>
        /// The game data GetCurrentGD sends (a test may add to it before the client starts).
        /// </summary>
        public GDBundle Gd { get; private set; }

        /// <summary>
        /// The calls answered so far, in order.
        /// </summary>
        public Call[] Calls
        {
            get
            {
                lock (_calls)
                {
                    return _calls.ToArray();
                }
            }
        }

        /// <summary>
        /// From now on the method is answered with this response (of its declared type).
        /// </summary>
        public void Set(string methodName, object response)
        {
            lock (_calls)
            {
                _set[methodName] = response;
            }
        }

        private object Login(LoginRequest request)
        {
            bool known;
            lock (_tokens)
            {
                known = request.Token != null && _tokens.Contains(request.Token);
            }
            if (!known)
            {
                return Fill(new LoginResponse { LoginResult = new BoolAck(false, ErrorMessageId.InvalidToken) }, 0);
            }
            return Fill(new LoginResponse
            {
                LoginResult = new BoolAck(true),
                LicenseAgreementVersion = new LicenseAgreementVersion { Current = 1, LastApprovedByUser = 1 },
                ServerVersion = Version(),
                MyUserId = new UserId { Id = UserId }
            }, 0);
        }

        private string NewToken()
        {
            lock (_tokens)
            {
                var token = "token-" + (_tokens.Count + 1);
                _tokens.Add(token);
                return token;
            }
        }

        private static ServerVersion Version()
        {
            return new ServerVersion { GDVersion = GdVersion, ApiVersion = ApiVersionProvider.ApiVersion, GDPath = "" };
        }

        /// <summary>
        /// As ClientInternalDataLoader reads it: gzip of the Fixed32-prefixed header, then the Fixed32-prefixed bundle.
        /// </summary>
        private byte[] GdBytes()
        {
            var bytes = new MemoryStream();
            using (var zip = new GZipStream(bytes, CompressionMode.Compress, true))
            {
                var header = new GDBundleHeader { ApiVersion = ApiVersionProvider.ApiVersion, GDVersion = GdVersion };
                OurSerializer.SerializeWithLengthPrefix(zip, header, PrefixStyle.Fixed32);
                OurSerializer.SerializeWithLengthPrefix(zip, Gd, PrefixStyle.Fixed32);
            }
            return bytes.ToArray();
        }

        private static T ReadXml<T>(string path)
        {
            using (var file = File.OpenRead(path))
            {
                return (T) new XmlSerializer(typeof(T)).Deserialize(file);
            }
        }

        /// <summary>
        /// A plain message of the type, as the stand-in answers: its required members set.
        /// </summary>
        public static T Plain<T>()
        {
            return (T) Plain(typeof(T), 0);
        }

        private static object Plain(Type type, int depth)
        {
            var message = Activator.CreateInstance(type);
            var ack = message as BoolAck;
            if (ack != null)
            {
                ack.Result = true;
            }
            return Fill(message, depth);
        }

        /// <summary>
        /// Sets the required members (and results) left unset, here and in the messages below, so the response can be
        /// written and the client finds them.
        /// </summary>
        private static object Fill(object message, int depth)
        {
            if (depth >= MaxDepth)
            {
                return message;
            }
            foreach (var property in message.GetType().GetProperties())
            {
                var member = property.GetCustomAttribute<ProtoMemberAttribute>();
                if (member == null || !property.CanWrite)
                {
                    continue;
                }
                var type = property.PropertyType;
                var value = property.GetValue(message);
                if (value != null && type.IsClass && type != typeof(string) && !type.IsArray && !type.IsGenericType)
                {
                    Fill(value, depth + 1);
                }
                // A result (BoolAck) is always sent, also where the contract makes it optional.
                if (!member.IsRequired && type != typeof(BoolAck))
                {
                    continue;
                }
                if (type == typeof(string) && value == null)
                {
                    property.SetValue(message, "");
                }
                else if (type == typeof(byte[]) && value == null)
                {
                    property.SetValue(message, new byte[0]);
                }
                else if (type.IsEnum && !Enum.IsDefined(type, value))
                {
                    property.SetValue(message, Enum.GetValues(type).GetValue(0));
                }
                else if (value == null && type.IsClass && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    property.SetValue(message, Plain(type, depth + 1));
                }
            }
            return message;
        }
    }
}
