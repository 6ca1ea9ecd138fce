/*
 * Orders log severities from Debug at 1 up to Error at 5. Each member's protobuf-net Value and
 * XmlEnum name match its C# value and name, and no member is 0, so default(LogSeverity) is not a
 * named member.
 */
namespace MelteLio.StrategyX.Common.Api.Log {
    using System.Xml.Serialization;
    using ProtoBuf;

    [ProtoContract(Name=@"LogSeverity")]
    [XmlType(TypeName=@"LogSeverity")]
    public enum LogSeverity
    {
        [ProtoEnum(Name=@"Debug", Value=1)]
        [XmlEnum(@"Debug")]
        Debug = 1,
        [ProtoEnum(Name=@"Trace", Value=2)]
        [XmlEnum(@"Trace")]
        Trace = 2,
        [ProtoEnum(Name=@"Info", Value=3)]
        [XmlEnum(@"Info")]
        Info = 3,
        [ProtoEnum(Name=@"Warn", Value=4)]
        [XmlEnum(@"Warn")]
        Warn = 4,
        [ProtoEnum(Name=@"Error", Value=5)]
        [XmlEnum(@"Error")]
        Error = 5,
    }
}
