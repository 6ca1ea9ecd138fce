/*
 * Groups AllianceInvite entries into two repeated fields, IncomingRequests under tag 1 and
 * OutcomingRequests under tag 2. Both lists are created by their initializers, so a message with
 * no entries for a tag reads back as an empty list rather than null. Because the lists carry
 * XmlElement rather than XmlArray, XmlSerializer writes each invite as a flat repeated element
 * named after the property.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"AllianceInvitesList")]
  [XmlType(TypeName = "AllianceInvitesList")]
  public class AllianceInvitesList : global::ProtoBuf.IExtensible
  {
  
      /// <summary>
      /// Entries are written in list order, one per tag-1 field, and on read they are appended to
      /// this list.
      /// </summary>
      private System.Collections.Generic.List<AllianceInvite> _IncomingRequests = new System.Collections.Generic.List<AllianceInvite>();
      [global::ProtoBuf.ProtoMember(1, Name = @"IncomingRequests", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("IncomingRequests", Order = 1)]
      public System.Collections.Generic.List<AllianceInvite> IncomingRequests
      {
          get { return _IncomingRequests; }
          set { _IncomingRequests = value; }
      }
  
      private System.Collections.Generic.List<AllianceInvite> _OutcomingRequests = new System.Collections.Generic.List<AllianceInvite>();
      [global::ProtoBuf.ProtoMember(2, Name = @"OutcomingRequests", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("OutcomingRequests", Order = 2)]
      public System.Collections.Generic.List<AllianceInvite> OutcomingRequests
      {
          get { return _OutcomingRequests; }
          set { _OutcomingRequests = value; }
      }
      /// <summary>
      /// Keeps fields with unrecognized tags so they are written back unchanged.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
