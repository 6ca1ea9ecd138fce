/*
 * Message describing a satellite by id, location and level, all required. The id and level are
 * plain varint ints at tags 1 and 3, and the location is a nested KingdomLocation message at tag
 * 2. The sibling satellite reports carry the same three values, but there the level sits at tag 4,
 * so a payload must be read with its own type.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"SatelliteBrokeFreeReport")]
  [XmlType(TypeName="SatelliteBrokeFreeReport")]
  public class SatelliteBrokeFreeReport : global::ProtoBuf.IExtensible
  {
    
    private int _SatelliteId;
         
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SatelliteId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("SatelliteId",Order=1)]
    public int SatelliteId
    {
      get { return _SatelliteId; }
      set { _SatelliteId = value; }
    }
        
    private KingdomLocation _SatelliteLocation;
         
    /// <summary>
    /// DataFormat.Default on an object type writes it as a length-prefixed nested message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SatelliteLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("SatelliteLocation",Order=2)]
    public KingdomLocation SatelliteLocation
    {
      get { return _SatelliteLocation; }
      set { _SatelliteLocation = value; }
    }
    
    private int _SatelliteLevel;
         
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SatelliteLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("SatelliteLevel",Order=3)]
    public int SatelliteLevel
    {
      get { return _SatelliteLevel; }
      set { _SatelliteLevel = value; }
    } 
    #region IExtensible Members

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
  
}
