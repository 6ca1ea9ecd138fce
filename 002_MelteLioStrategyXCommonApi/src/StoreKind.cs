/*
 * Identifies a store platform, numbered 0 to 8 with matching XML and protobuf names. Unknown is 0
 * and so is the default of any unset StoreKind.
 */
namespace MelteLio.StrategyX.Common.Api
{
    using System.Xml.Serialization;
    using ProtoBuf;

    [XmlType(TypeName = @"StoreKind")]
    [ProtoContract(Name = @"StoreKind")]
    public enum StoreKind
    {
        [XmlEnum("Unknown")]
        [ProtoEnum(Name = @"Unknown", Value = 0 )]
        Unknown = 0,

        [XmlEnum("AppleStore")]
        [ProtoEnum(Name = @"AppleStore", Value = 1 )]
        AppleStore = 1,

        [XmlEnum("GooglePlayStore")]
        [ProtoEnum(Name = @"GooglePlayStore", Value = 2 )]
        GooglePlayStore = 2,

        [XmlEnum("AmazonStore")]
        [ProtoEnum(Name = @"AmazonStore", Value = 3 )]
        AmazonStore = 3,

        /// <summary>
        /// Each member's XmlEnum string is fixed, so renaming the C# member leaves serialized text
        /// unchanged, while editing the string changes the XML name that readers must recognise.
        /// </summary>
        [XmlEnum("MRGStore")]
        [ProtoEnum(Name = @"MRGStore", Value = 4 )]
        MRGStore = 4,

        [XmlEnum("VKStore")]
        [ProtoEnum(Name = @"VKStore", Value = 5 )]
        VKStore = 5,

        [XmlEnum("FBStore")]
        [ProtoEnum(Name = @"FBStore", Value = 6 )]
        FBStore = 6,

        [XmlEnum("OkStore")]
        [ProtoEnum(Name = @"OkStore", Value = 7 )]
        OkStore = 7,

        [XmlEnum("MRWebGLStore")]
        [ProtoEnum(Name = @"MRWebGLStore", Value = 8 )]
        MRWebGLStore = 8,
    }
}
