/*
 * Wraps the long that identifies an equipment item and gives it value equality. Two instances with
 * the same Uid compare equal and hash alike, so they match as dictionary keys and in collection
 * lookups.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentItemUid")]
  [XmlType(TypeName = "EquipmentItemUid")]
  public class EquipmentItemUid : global::ProtoBuf.IExtensible {
    
    protected bool Equals(EquipmentItemUid other) {
      return Equals(_Uid, other._Uid);
    }

    /// <summary>
    /// An instance of a derived type never equals an instance of this type, because the runtime
    /// types must match exactly.
    /// </summary>
    public override bool Equals(object obj) {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      if (obj.GetType() != GetType()) return false;
      return Equals((EquipmentItemUid) obj);
    }

    public override int GetHashCode() {
      unchecked {
        // Hashes only the long, which stays consistent with Equals comparing only Uid.
        return _Uid.GetHashCode();
      }
    }

    private long _Uid;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Uid", Order = 1)]
    public long Uid {
      get { return _Uid; }
      set { _Uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
