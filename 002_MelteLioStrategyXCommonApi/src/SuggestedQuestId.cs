/*
 * Wraps a suggested-quest identifier as a compressed int for protobuf and XML transport.
 * GenerateId turns a string id into that int through PrefixBasedIdUtils, and GetGDId turns the
 * stored int back into a string using the same kind.
 */
using System;
using MelteLio.StrategyX.Common.Utils;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name="SuggestedQuestId"), XmlType(TypeName="SuggestedQuestId")]
    public class SuggestedQuestId : IExtensible
    {
        private int _Id;
        private IExtension extensionObject;

        /// <summary>
        /// Uses the same PrefixBasedIdKind as GenerateId, so an id made by GenerateId is read back
        /// under the kind it was compressed with.
        /// </summary>
        public string GetGDId()
        {
            return PrefixBasedIdUtils.DecompressPrefixBasedId(_Id, PrefixBasedIdKind.SuggestedQuest);
        }

        public static SuggestedQuestId GenerateId(string suggestedQuestId)
        {
            // An id that cannot be compressed is rejected rather than sent as a default value.
            if (!PrefixBasedIdUtils.TryCompressPrefixBasedId(suggestedQuestId, PrefixBasedIdKind.SuggestedQuest, out var compressedId))
                throw new ArgumentException("Suggested quest id cannot be compressed.", nameof(suggestedQuestId));

            return new SuggestedQuestId
            {
                _Id = compressedId
            };
        }

        /// <summary>
        /// Required tag 1 is written on every serialization, even when zero, and TwosComplement
        /// encodes it as a plain varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "Id", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Id", Order = 1)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
