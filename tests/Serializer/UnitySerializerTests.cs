/*
 * Checks UnitySerializer, a TypeModel, against protobuf-net. The first test compares its bytes for
 * an IncomingAttackNotification with those of a fresh RuntimeTypeModel, then reads them back. The
 * second installs it as OurSerializer.Model to round-trip a length-prefixed RpcFrame, and restores
 * the previous model afterwards. The third expects a ProtoException for an enum value outside the
 * cases the model handles. Notification builds the sample they share.
 */
using System.IO;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Serializer;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

namespace Tests.Serializer
{
    public class UnitySerializerTests
    {
        /// <summary>
        /// One static instance is shared by every test in the class.
        /// </summary>
        private static readonly UnitySerializer Model = new UnitySerializer();

        /// <summary>
        /// Only ChangeAction varies. The nested MarchId, AllianceHallId and UserInfoCropped values
        /// stay fixed, so the read-back asserts know what to expect.
        /// </summary>
        private static IncomingAttackNotification Notification(IncomingAttackChangeAction action)
        {
            return new IncomingAttackNotification
            {
                ChangeAction = action,
                ChangedAttack = new MarchId { UserId = new UserId { Id = 42 }, HallId = new AllianceHallId(3, 12) },
                Data = new IncomingAttackData { AttackerInfo = new UserInfoCropped { UserName = "raider" }, MarchKind = 2 }
            };
        }

        [Fact]
        public void HandWrittenMessageWritesTheRuntimeModelsBytesAndReadsBack()
        {
            // Hand-written overloads around MarchId, which only the runtime model writes, around AllianceHallId again.
            var notification = Notification(IncomingAttackChangeAction.IncomingAttackUpdated);
            var ours = new MemoryStream();
            Model.Serialize(ours, notification);
            var runtime = new MemoryStream();
            // RuntimeTypeModel.Create builds a fresh model from the attributes by reflection,
            // independent of OurSerializer.Model.
            RuntimeTypeModel.Create().Serialize(runtime, notification);

            // Equal bytes mean the same wire format, field order included. This is checked before
            // the read-back, so a difference fails even if reading would succeed.
            Assert.Equal(runtime.ToArray(), ours.ToArray());
            // Passing null means there is no existing instance to merge into, so a new one is
            // created.
            var read = (IncomingAttackNotification) Model.Deserialize(new MemoryStream(ours.ToArray()), null, typeof(IncomingAttackNotification));
            Assert.Equal(IncomingAttackChangeAction.IncomingAttackUpdated, read.ChangeAction);
            Assert.Equal(new AllianceHallId(3, 12), read.ChangedAttack.HallId);
            Assert.Equal(42, read.ChangedAttack.UserId.Id);
            Assert.Equal("raider", read.Data.AttackerInfo.UserName);
        }

        [Fact]
        public void FrameWithoutHandWrittenOverloadsRoundTripsAsTheClientFramesIt()
        {
            // OurSerializer.Model is static. Restoring it in finally keeps a failing assert from
            // leaving UnitySerializer installed for other tests.
            TypeModel previous = OurSerializer.Model;
            OurSerializer.Model = Model;
            try
            {
                var ack = new MemoryStream();
                OurSerializer.Serialize(ack, new BoolAck { Result = true });
                var wire = new MemoryStream();
                // Data holds the BoolAck already serialized, nested inside the frame in the same
                // way LoopbackServer.Write builds it.
                OurSerializer.SerializeWithLengthPrefix(wire, new RpcFrame { MessageType = RpcMessageType.Response, CallId = 7, MethodName = "Build", Data = ack.ToArray() }, PrefixStyle.Fixed32);

                // The stream is rewound so the read starts at the length prefix.
                wire.Position = 0;
                var frame = OurSerializer.DeserializeWithLengthPrefix<RpcFrame>(wire, PrefixStyle.Fixed32);
                Assert.Equal(RpcMessageType.Response, frame.MessageType);
                Assert.Equal(7, frame.CallId);
                Assert.Equal("Build", frame.MethodName);
                Assert.True(((BoolAck) OurSerializer.Deserialize(typeof(BoolAck), new MemoryStream(frame.Data))).Result);
            }
            finally
            {
                OurSerializer.Model = previous;
            }
        }

        [Fact]
        public void EnumValueOutsideTheHandWrittenCasesThrows()
        {
            // The cast produces an enum value the model's cases don't cover, and the model must
            // throw rather than write it.
            Assert.Throws<ProtoException>(() => Model.Serialize(new MemoryStream(), Notification((IncomingAttackChangeAction) 9)));
        }
    }
}
