/*
 * Holds side-client login details: a required integer provider kind plus two optional nested
 * blocks, MRGLoginData and VKLoginData. Either block, both or neither may be set. The class itself
 * does not tie the kind value to which block is filled.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "SideClientLoginData"), ProtoContract(Name = @"SideClientLoginData")]
  public class SideClientLoginData : IExtensible
  {
    /// <summary>
    /// Declared with ProtoMember, the short form of ProtoMemberAttribute, so it is handled the same
    /// way as the other members.
    /// </summary>
    private int _SideClientProviderKind;
    [XmlElement(ElementName = "SideClientProviderKind", Order = 1)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"SideClientProviderKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SideClientProviderKind
    {
      get { return _SideClientProviderKind; }
      set { _SideClientProviderKind = value; }
    }
    /// <summary>
    /// Both nested blocks default to null and are left off the wire when unset, so a reader must
    /// null-check them before use.
    /// </summary>
    private MRGSideClientLoginData _MRGLoginData = null;
    [XmlElement(ElementName = "MRGLoginData", Order = 2)]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"MRGLoginData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public MRGSideClientLoginData MRGLoginData
    {
      get { return _MRGLoginData; }
      set { _MRGLoginData = value; }
    }
    private VKSideClientLoginData _VKLoginData = null;
    [XmlElement(ElementName = "VKLoginData", Order = 3)]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"VKLoginData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public VKSideClientLoginData VKLoginData
    {
      get { return _VKLoginData; }
      set { _VKLoginData = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
