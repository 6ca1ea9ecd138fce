namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  /// <summary>
  /// Starts at 1. Question types are matched by number in protobuf and by name in XML.
  /// </summary>
  [XmlType(TypeName = "SurveyQuestionType")]
  [ProtoContract(Name = @"SurveyQuestionType")]
  public enum SurveyQuestionType
  {
    [XmlEnum("Radio")] [ProtoEnum(Name = @"Radio", Value = 1)] Radio = 1,
    [XmlEnum("CheckBox")] [ProtoEnum(Name = @"CheckBox", Value = 2)] CheckBox = 2,
    [XmlEnum("Rate")] [ProtoEnum(Name = @"Rate", Value = 3)] Rate = 3,
    [XmlEnum("CommentOnly")] [ProtoEnum(Name = @"CommentOnly", Value = 4)] CommentOnly = 4,
    /// <summary>
    /// Named by the client (004), which handles them apart; no member above means the same.
    /// </summary>
    [XmlEnum("HiddenComment")] [ProtoEnum(Name = @"HiddenComment", Value = 5)] HiddenComment = 5,
  }
}
