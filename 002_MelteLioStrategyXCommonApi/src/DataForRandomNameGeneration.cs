/*
 * Bundles five lists of records as a protobuf-net and XML contract: first-name pairs, three lists
 * of biome-keyed words and particles. It does no selection or generation itself. Each list
 * property hands out the live list, so a caller that adds to or removes from it changes this
 * object's state directly.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name="DataForRandomNameGeneration"), XmlType(TypeName="DataForRandomNameGeneration")]
    public class DataForRandomNameGeneration : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Each list starts empty rather than null, so readers can enumerate it without a null
        /// check until a setter assigns null. protobuf-net adds decoded items to the list it finds,
        /// so deserializing into an instance that already holds items appends to them.
        /// </summary>
        private List<FirstName> _FirstNames = new List<FirstName>();
        private List<BiomeWordPair> _LastNames = new List<BiomeWordPair>();
        private List<BiomeWordPair> _CastleAdjectives = new List<BiomeWordPair>();
        private List<BiomeWordPair> _CastleNouns = new List<BiomeWordPair>();
        private List<Particle> _NameParticles = new List<Particle>();

        /// <summary>
        /// With XmlElement on a list, XmlSerializer writes each item as its own FirstNames element
        /// directly under the parent, with no wrapping element. An empty list writes nothing in
        /// either format.
        /// </summary>
        [ProtoMember(1, Name="FirstNames"), XmlElement(Order=1, ElementName="FirstNames")]
        public List<FirstName> FirstNames
        {
            get
            {
                return this._FirstNames;
            }
            set
            {
                this._FirstNames = value;
            }
        }

        [ProtoMember(2, Name="LastNames"), XmlElement(Order=2, ElementName="LastNames")]
        public List<BiomeWordPair> LastNames
        {
            get
            {
                return this._LastNames;
            }
            set
            {
                this._LastNames = value;
            }
        }

        [ProtoMember(3, Name="CastleAdjectives"), XmlElement(Order=3, ElementName="CastleAdjectives")]
        public List<BiomeWordPair> CastleAdjectives
        {
            get
            {
                return this._CastleAdjectives;
            }
            set
            {
                this._CastleAdjectives = value;
            }
        }

        [ProtoMember(4, Name="CastleNouns"), XmlElement(Order=4, ElementName="CastleNouns")]
        public List<BiomeWordPair> CastleNouns
        {
            get
            {
                return this._CastleNouns;
            }
            set
            {
                this._CastleNouns = value;
            }
        }

        [ProtoMember(5, Name="NameParticles"), XmlElement(Order=5, ElementName="NameParticles")]
        public List<Particle> NameParticles
        {
            get
            {
                return this._NameParticles;
            }
            set
            {
                this._NameParticles = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
