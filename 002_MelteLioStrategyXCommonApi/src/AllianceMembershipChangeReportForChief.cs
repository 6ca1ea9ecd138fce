/*
 * Message naming a target user at tag 1 and the kind of membership change at tag 2; both are
 * required, and both are set through plain properties with no validation.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"AllianceMembershipChangeReportForChief")]
  [XmlType(TypeName="AllianceMembershipChangeReportForChief")]
  public class AllianceMembershipChangeReportForChief : global::ProtoBuf.IExtensible
  {
    
    private UserInfoCropped _TargetUser;
         
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TargetUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("TargetUser",Order=1)]
    public UserInfoCropped TargetUser
    {
      get { return _TargetUser; }
      set { _TargetUser = value; }
    }
        
    private AllianceMembershipChangeKind _ActionKind;
         
    /// <summary>
    /// The enum travels as its underlying integer in plain varint form, so reordering or
    /// renumbering members of AllianceMembershipChangeKind changes what stored or sent values mean.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ActionKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("ActionKind",Order=2)]
    public AllianceMembershipChangeKind ActionKind
    {
      get { return _ActionKind; }
      set { _ActionKind = value; }
    } 
    #region IExtensible Members

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
  
}
