/*
 * Wraps a list of SustainedAttackRecord so that protobuf-net and XmlSerializer can write the whole
 * collection as one message.
 */
namespace MelteLio.StrategyX.Common.Api
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using ProtoBuf;

	[Serializable, ProtoContract(Name=@"SustainedAttacksList")]
	[XmlType(TypeName = "SustainedAttacksList")]
	public class SustainedAttacksList : IExtensible
	{
	    /// <summary>
	    /// Keeps the caller's list itself, not a copy, so later changes to that list show up here.
	    /// Passing null replaces the empty default list with null.
	    /// </summary>
	    public SustainedAttacksList(List<SustainedAttackRecord> records)
        {
            _List = records;
        }

        //For serializer
        public SustainedAttacksList()
        {
        }
	    /// <summary>
	    /// Starts as an empty list, so an instance deserialized with no records still exposes a
	    /// non-null list.
	    /// </summary>
	    private List<SustainedAttackRecord> _List = new List<SustainedAttackRecord>();
		[ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("List", Order = 1)]
		public List<SustainedAttackRecord> List
		{
			get { return _List; }
			set { _List = value; }
		}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        { 
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
        }
	}
	
}
