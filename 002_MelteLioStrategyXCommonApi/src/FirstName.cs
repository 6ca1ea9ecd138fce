/*
 * Pairs a male and a female first name under one biome and a pair id, as a protobuf-net and XML
 * contract. Biome and PairId are always written, while the two name strings are optional and
 * default to the empty string.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name="FirstName"), XmlType(TypeName="FirstName")]
    public class FirstName : IExtensible
    {
        private int _PairId;
        private int _Biome;
        /// <summary>
        /// These initializers match DefaultValue("") on the properties. A name left empty is not
        /// written, and reading a message without it leaves the field as "" rather than null, so a
        /// round trip returns the same value.
        /// </summary>
        private string _MaleFirstName = "";
        private string _FemaleFirstName = "";
        private IExtension extensionObject;

        /// <summary>
        /// Tagged 4 but declared first, so it comes last in both formats. TwosComplement encodes it
        /// as a plain varint, in which any negative id costs ten bytes.
        /// </summary>
        [ProtoMember(4, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="PairId"), XmlElement(Order=4, ElementName="PairId")]
        public int PairId
        {
            get
            {
                return this._PairId;
            }
            set
            {
                this._PairId = value;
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

        [ProtoMember(2, IsRequired=false, Name="MaleFirstName"), DefaultValue(""), XmlElement(Order=2, ElementName="MaleFirstName")]
        public string MaleFirstName
        {
            get
            {
                return this._MaleFirstName;
            }
            set
            {
                this._MaleFirstName = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="FemaleFirstName"), XmlElement(Order=3, ElementName="FemaleFirstName"), DefaultValue("")]
        public string FemaleFirstName
        {
            get
            {
                return this._FemaleFirstName;
            }
            set
            {
                this._FemaleFirstName = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
