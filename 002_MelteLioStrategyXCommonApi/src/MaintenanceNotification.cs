/*
 * Carries a maintenance start time, held as a raw long tick count, together with an int
 * notification type. Both fields are always written to the wire.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MaintenanceNotification")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="MaintenanceNotification")]
  public class MaintenanceNotification : global::ProtoBuf.IExtensible
  {
    public MaintenanceNotification() {}
    
    private long _MaintenanceStartTimeTicks;
    /// <summary>
    /// The tick count is stored and sent exactly as given. Turning it into a date, and choosing a
    /// time zone, is left to the code that reads it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MaintenanceStartTimeTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("MaintenanceStartTimeTicks", Order = 1)]
    public long MaintenanceStartTimeTicks
    {
      get { return _MaintenanceStartTimeTicks; }
      set { _MaintenanceStartTimeTicks = value; }
    }
    private int _NotificationType;
    /// <summary>
    /// NotificationType is a plain int, so nothing here restricts it to known codes. An unexpected
    /// value passes through unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"NotificationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("NotificationType", Order = 2)]
    public int NotificationType
    {
      get { return _NotificationType; }
      set { _NotificationType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
