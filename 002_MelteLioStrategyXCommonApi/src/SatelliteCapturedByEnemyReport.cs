/*
 * Message describing a satellite taken by another user: the satellite's id, location and level
 * plus the conquering user's cropped record, with all four fields required. Tags run from 1 to 4
 * with the level last, unlike the broke-free report, where the level is tag 3.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"SatelliteCapturedByEnemyReport")]
  [XmlType(TypeName="SatelliteCapturedByEnemyReport")]
  public class SatelliteCapturedByEnemyReport : global::ProtoBuf.IExtensible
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
         
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SatelliteLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("SatelliteLocation",Order=2)]
    public KingdomLocation SatelliteLocation
    {
      get { return _SatelliteLocation; }
      set { _SatelliteLocation = value; }
    }
    
    /// <summary>
    /// Unlike PreviousOwner in the captured report, this user record has no DefaultValue and is
    /// marked required, so the contract expects it on every message.
    /// </summary>
    private UserInfoCropped _ConquerorInfo;
         
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ConquerorInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("ConquerorInfo",Order=3)]
    public UserInfoCropped ConquerorInfo
    {
      get { return _ConquerorInfo; }
      set { _ConquerorInfo = value; }
    }
    
    private int _SatelliteLevel;
         
    /// <summary>
    /// Tag 4, because tag 3 is taken by ConquerorInfo; keep this pair unchanged so data already
    /// written still decodes onto the right properties.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SatelliteLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("SatelliteLevel",Order=4)]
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
