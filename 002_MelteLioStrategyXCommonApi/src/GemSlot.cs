/*
 * Pairs a slot number with the gem placed in it and defines value equality over both. Two slots
 * are equal only when both the number and the gem id match, and unknown protobuf fields are kept
 * in an extension object.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GemSlot")]
  [XmlType(TypeName = "GemSlot")]
  public class GemSlot : global::ProtoBuf.IExtensible {
    
    protected bool Equals(GemSlot other) {
      // The two-argument Equals here is object.Equals. It treats two null GemIds as equal and
      // otherwise defers to GemId's own Equals.
      return (_SlotNumber == other._SlotNumber) && Equals(_GemId, other._GemId);
    }

    public override bool Equals(object obj) {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      if (obj.GetType() != GetType()) return false;
      return Equals((GemSlot) obj);
    }

    public override int GetHashCode() {
      unchecked {
        // Example: slot 2 hashes to 2 as a long, and 2 * 397 gives 794. XORed with 0 for a null
        // gem, the hash is 794; a non-null gem mixes its id's hash into those bits.
        return (_SlotNumber.GetHashCode() * 397) ^ (_GemId != null ? _GemId.GetHashCode() : 0);
      }
    }

    private long _SlotNumber;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SlotNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("SlotNumber", Order = 1)]
    public long SlotNumber {
      get { return _SlotNumber; }
      set { _SlotNumber = value; }
    }
    
    private GemId _GemId;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("GemId", Order = 2)]
    public GemId GemId {
      get { return _GemId; }
      set { _GemId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
