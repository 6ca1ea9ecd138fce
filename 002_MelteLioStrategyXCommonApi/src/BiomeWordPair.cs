/*
 * Holds one word tagged with an integer biome and a relative index, as a record that protobuf-net
 * and XmlSerializer can both read and write. Each property's attributes fix its protobuf tag and
 * its XML element order, and the private extension object keeps any protobuf fields that this
 * class does not declare.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name="BiomeWordPair"), XmlType(TypeName="BiomeWordPair")]
    public class BiomeWordPair : IExtensible
    {
        private int _RelativeIndex;
        private int _Biome;
        private string _Word;
        private IExtension extensionObject;

        /// <summary>
        /// Declared first but tagged 3, so both the protobuf stream and the XML output place it
        /// after Biome (1) and Word (2); declaration order has no effect on either format.
        /// </summary>
        [ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="RelativeIndex"), XmlElement(Order=3, ElementName="RelativeIndex")]
        public int RelativeIndex
        {
            get
            {
                return this._RelativeIndex;
            }
            set
            {
                this._RelativeIndex = value;
            }
        }

        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="Biome"), XmlElement(Order=1, ElementName="Biome")]
        public int Biome
        {
            get
            {
                return this._Biome;
            }
            set
            {
                this._Biome = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="Word"), XmlElement(Order=2, ElementName="Word")]
        public string Word
        {
            get
            {
                return this._Word;
            }
            set
            {
                this._Word = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
