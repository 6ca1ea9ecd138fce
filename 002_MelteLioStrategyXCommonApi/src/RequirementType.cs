/*
 * Lists requirement categories numbered 1 to 4, with matching XML and protobuf names. No member is
 * 0, so default(RequirementType) names none of them.
 */
namespace MelteLio.StrategyX.Common.Api
{
    using System.Xml.Serialization;
    using ProtoBuf;

    [XmlType(TypeName = @"RequirementType")]
    [ProtoContract(Name = @"RequirementType")]
    public enum RequirementType
    {
        [XmlEnum("InventoryRequirement")]
        [ProtoEnum(Name = @"InventoryRequirement", Value = 1 )]
        InventoryRequirement = 1,

        [XmlEnum("BuildingRequirement")]
        [ProtoEnum(Name = @"BuildingRequirement", Value = 2 )]
        BuildingRequirement = 2,

        [XmlEnum("ResearchRequirement")]
        [ProtoEnum(Name = @"ResearchRequirement", Value = 3 )]
        ResearchRequirement = 3,

        /// <summary>
        /// Only this member's name is plural, and its XmlEnum and ProtoEnum strings keep that
        /// spelling.
        /// </summary>
        [XmlEnum("HeroTalentRequirements")]
        [ProtoEnum(Name = @"HeroTalentRequirements", Value = 4 )]
        HeroTalentRequirements = 4,
    }
}
