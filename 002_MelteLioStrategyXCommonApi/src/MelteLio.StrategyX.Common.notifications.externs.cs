/*
 * Signals that calendar state changed without carrying any data. The class has no serialized
 * members, so the one EmptyInstance can serve every sender instead of a new object for each.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, ProtoContract(Name = @"CalendarStateUpdatedNotification")]
  [XmlType(TypeName = "CalendarStateUpdatedNotification")]
  public class CalendarStateUpdatedNotification : global::ProtoBuf.IExtensible
  {
    public static readonly CalendarStateUpdatedNotification EmptyInstance = new CalendarStateUpdatedNotification();
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
