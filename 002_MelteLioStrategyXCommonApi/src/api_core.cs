/*
 * Declares wire contracts for help entries and for general string constants, each paired with a
 * list wrapper so a whole collection can be stored or sent as one protobuf or XML root. A constant
 * is a string key and a string value at tags 1 and 2. The wrappers repeat their items under tag 1.
 * All four classes keep an extension store for fields they don't declare.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"HelpEntriesList")]
  [XmlType(TypeName = "HelpEntriesList")]
  public class HelpEntriesList : IExtensible
  {
    private List<HelpEntry> _Items = new List<HelpEntry>();
    [ProtoMember(1, Name=@"Items", DataFormat = DataFormat.Default)]
    [XmlElement("Items", Order = 1)]
    public List<HelpEntry> Items
    {
      get { return _Items; }
      set { _Items = value; }
		}

		private IExtension extensionObject;
	 	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"GeneralConstDescriptor")]
  [XmlType(TypeName = "GeneralConstDescriptor")]
  public class GeneralConstDescriptor : IExtensible
  {
    private string _Key;

    private string _Value;

    [ProtoMember(1, IsRequired = true, Name=@"Key", DataFormat = DataFormat.Default)]
    [XmlElement("Key", Order = 1)]
    public string Key
    {
      get { return _Key; }
      set { _Key = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"Value", DataFormat = DataFormat.Default)]
    [XmlElement("Value", Order = 2)]
    public string Value
    {
      get { return _Value; }
      set { _Value = value; }
		}

		private IExtension extensionObject;
	 	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"ConstsList")]
  [XmlType(TypeName = "ConstsList")]
  public class ConstsList : IExtensible
  {
    /// <summary>
    /// Starts empty, so a message lacking tag 1 yields an empty list rather than null. Nothing here
    /// checks for duplicate keys, so two entries with the same Key both survive a round trip.
    /// </summary>
    private List<GeneralConstDescriptor> _List = new List<GeneralConstDescriptor>();
    [ProtoMember(1, Name=@"List", DataFormat = DataFormat.Default)]
    [XmlElement("List", Order = 1)]
    public List<GeneralConstDescriptor> List
    {
      get { return _List; }
      set { _List = value; }
		}

		private IExtension extensionObject;
	 	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
