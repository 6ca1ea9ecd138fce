/*
 * Wraps the string id of a gem and gives it value equality, so GemId objects with the same text
 * compare equal and hash alike. EquipmentItem passes Id to look up the gem's level descriptor.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GemId")]
  [XmlType(TypeName = "GemId")]
  public class GemId : global::ProtoBuf.IExtensible {
    
    /// <summary>
    /// string.Equals is null-safe and ordinal, so two null Ids are equal and letter case matters.
    /// </summary>
    protected bool Equals(GemId other) {
      return string.Equals(_Id, other._Id);
    }

    public override bool Equals(object obj) {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      if (obj.GetType() != GetType()) return false;
      return Equals((GemId) obj);
    }

    public override int GetHashCode() {
      unchecked {
        // A null Id hashes to 0, which matches Equals treating two null Ids as equal.
        return (_Id != null ? _Id.GetHashCode() : 0);
      }
    }

    private string _Id;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Id", Order = 1)]
    public string Id {
      get { return _Id; }
      set { _Id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
