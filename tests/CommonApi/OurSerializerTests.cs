/*
 * Checks a login call round trip the way it goes on the wire. The LoginRequest is serialized
 * alone, its bytes become the Data of an RpcFrame written with a fixed 32-bit length prefix, and
 * reading reverses both steps.
 */
using System.IO;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;
using Xunit;

namespace Tests.CommonApi
{
    public class OurSerializerTests
    {
        [Fact]
        public void LoginCallFramedAsTheClientSendsItReadsBackEqual()
        {
            var request = new LoginRequest
            {
                Token = "token-1",
                ClientVersion = new ClientVersionRequest { ApiVersion = "12", ClientVersion = "1.0.3", Platform = "android" }
            };
            var data = new MemoryStream();
            OurSerializer.Serialize(data, request);
            var wire = new MemoryStream();
            OurSerializer.SerializeWithLengthPrefix(wire, new RpcFrame { CallId = 5, MethodName = "Login", Data = data.ToArray() }, PrefixStyle.Fixed32);

            // Writing left the position at the end, so it is rewound before reading.
            wire.Position = 0;
            var frame = OurSerializer.DeserializeWithLengthPrefix<RpcFrame>(wire, PrefixStyle.Fixed32);
            // Data holds only the inner message bytes, so they are read in a second step with the
            // type given.
            var read = (LoginRequest) OurSerializer.Deserialize(typeof(LoginRequest), new MemoryStream(frame.Data));

            Assert.Equal(5, frame.CallId);
            Assert.Equal("Login", frame.MethodName);
            Assert.Equal("token-1", read.Token);
            Assert.Equal("12", read.ClientVersion.ApiVersion);
            Assert.Equal("1.0.3", read.ClientVersion.ClientVersion);
            Assert.Equal("android", read.ClientVersion.Platform);
        }
    }
}
