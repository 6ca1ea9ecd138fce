/*
 * Wraps a single repeated field of AllianceWallMessageDescriptor entries under tag 1. Entries keep
 * whatever order the caller put them in, since nothing here sorts them. The list starts empty, so
 * a message with no entries reads back as an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"AllianceWallMessagesList")]
  [XmlType(TypeName = "AllianceWallMessagesList")]
  public class AllianceWallMessagesList : global::ProtoBuf.IExtensible
  {
  
      private System.Collections.Generic.List<AllianceWallMessageDescriptor> _Descriptors = new System.Collections.Generic.List<AllianceWallMessageDescriptor>();
      [global::ProtoBuf.ProtoMember(1, Name = @"Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("Descriptors", Order = 1)]
      public System.Collections.Generic.List<AllianceWallMessageDescriptor> Descriptors
      {
          get { return _Descriptors; }
          set { _Descriptors = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
