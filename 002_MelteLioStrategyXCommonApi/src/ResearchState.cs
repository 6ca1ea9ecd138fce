/*
 * Two research states; ResearchNormal is 0 and so is the default of any unset ResearchState field
 * or variable.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  [XmlType(TypeName = "ResearchState")]
  [ProtoContract(Name = @"ResearchState")]
  public enum ResearchState
  {
    [XmlEnum("ResearchNormal")] [ProtoEnum(Name = @"ResearchNormal", Value = 0)] ResearchNormal = 0,
    [XmlEnum("ResearchUpgrading")] [ProtoEnum(Name = @"ResearchUpgrading", Value = 1)] ResearchUpgrading = 1
  }
}
