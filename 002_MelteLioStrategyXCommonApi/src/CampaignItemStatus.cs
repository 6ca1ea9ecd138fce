using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  /// <summary>
  /// Values rise with progress, from started to completed to claimed; no zero member exists, so a
  /// default decodes to no named state.
  /// </summary>
  [ProtoContract(Name = @"CampaignItemStatus")]
  [XmlType(TypeName = "CampaignItemStatus")]
  public enum CampaignItemStatus
  {
    [ProtoEnum(Name = "CI_Started", Value = 1)]
    [XmlEnum("CI_Started")]
    CI_Started = 1,

    [ProtoEnum(Name = "CI_Completed", Value = 2)]
    [XmlEnum("CI_Completed")]
    CI_Completed = 2,

    [ProtoEnum(Name = "CI_Claimed", Value = 3)]
    [XmlEnum("CI_Claimed")]
    CI_Claimed = 3,
  }
}
