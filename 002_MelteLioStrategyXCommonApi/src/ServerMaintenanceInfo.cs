/*
 * Carries one optional long, ServerMaintenanceEndTicksUtc, using tag 4 and XML Order 4 even though
 * it is the only member.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "ServerMaintenanceInfo"), ProtoContract(Name = @"ServerMaintenanceInfo")]
  public class ServerMaintenanceInfo : IExtensible
  {
    /// <summary>
    /// It starts at 0 and is marked DefaultValue 0. A value of 0 is not written, and a reader that
    /// gets no field is left with 0.
    /// </summary>
    private long _ServerMaintenanceEndTicksUtc = 0;
    [XmlElement(ElementName = "ServerMaintenanceEndTicksUtc", Order = 4)]
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"ServerMaintenanceEndTicksUtc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue((long)0)]
    public long ServerMaintenanceEndTicksUtc
    {
      get { return _ServerMaintenanceEndTicksUtc; }
      set { _ServerMaintenanceEndTicksUtc = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
