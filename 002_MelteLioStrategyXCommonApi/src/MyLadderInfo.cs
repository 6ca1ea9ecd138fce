/*
 * Holds a position, a point total and a participant count for one ladder entry, all required
 * fields written under tags 1 to 3. Nothing ties the values together here. A position larger than
 * TotalParticipants, or a zero count, is accepted as is.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name = @"MyLadderInfo")]
  [XmlType(TypeName = "MyLadderInfo")]
  public class MyLadderInfo : global::ProtoBuf.IExtensible
  {
    private int _MyPosition;
    /// <summary>
    /// Signed int as a raw varint: 42 is one byte, a negative value ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"MyPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "MyPosition", Order = 1)]
    public int MyPosition
    {
      get { return _MyPosition; }
      set { _MyPosition = value;  }
    }
    private ulong _MyPoints;
    /// <summary>
    /// Unsigned 64-bit varint, so a total of 1,000,000 takes three bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"MyPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "MyPoints", Order = 2)]
    public ulong MyPoints
    {
      get { return _MyPoints; }
      set { _MyPoints = value;  }
    }
    private int _TotalParticipants;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"TotalParticipants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "TotalParticipants", Order = 3)]
    public int TotalParticipants
    {
      get { return _TotalParticipants; }
      set { _TotalParticipants = value;  }
    }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
