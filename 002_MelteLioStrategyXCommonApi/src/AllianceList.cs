/*
 * Pairs a list of full AllianceInfo entries with a required TotalFound count. The count is its own
 * field and nothing here sets it from List.Count, so the two can differ. A reader that wants the
 * total should take it from tag 2 rather than count the entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"AllianceList")]
  [XmlType(TypeName = "AllianceList")]
  public class AllianceList : global::ProtoBuf.IExtensible
  {
  
      private System.Collections.Generic.List<AllianceInfo> _List = new System.Collections.Generic.List<AllianceInfo>();
      [global::ProtoBuf.ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("List", Order = 1)]
      public System.Collections.Generic.List<AllianceInfo> List
      {
          get { return _List; }
          set { _List = value; }
      }
      private int _TotalFound;
      /// <summary>
      /// Required, so a count of 0 is still written; as a varint, a negative count would cost ten
      /// bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"TotalFound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [XmlElement("TotalFound", Order = 2)]
      public int TotalFound
      {
          get { return _TotalFound; }
          set { _TotalFound = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
