// Stand-in for the google.protobuf descriptor types (descriptor.proto, generated for protobuf-net with the
// proto field names): only the messages and members that UnitySerializer reads and writes, with the proto defaults.
using System.Collections.Generic;
using ProtoBuf;

namespace google.protobuf
{
	/// <summary>Keeps unknown fields of a descriptor message across a read and a write.</summary>
	public abstract class DescriptorMessage : IExtensible
	{
		private IExtension _extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
		}
	}

	/// <summary>Describes one field of a message.</summary>
	public class FieldDescriptorProto : DescriptorMessage
	{
		/// <summary>The wire and value type of a field.</summary>
		public enum Type
		{
			TYPE_DOUBLE = 1, TYPE_FLOAT = 2, TYPE_INT64 = 3, TYPE_UINT64 = 4, TYPE_INT32 = 5, TYPE_FIXED64 = 6,
			TYPE_FIXED32 = 7, TYPE_BOOL = 8, TYPE_STRING = 9, TYPE_GROUP = 10, TYPE_MESSAGE = 11, TYPE_BYTES = 12,
			TYPE_UINT32 = 13, TYPE_ENUM = 14, TYPE_SFIXED32 = 15, TYPE_SFIXED64 = 16, TYPE_SINT32 = 17, TYPE_SINT64 = 18
		}

		/// <summary>Whether a field is optional, required or repeated.</summary>
		public enum Label
		{
			LABEL_OPTIONAL = 1, LABEL_REQUIRED = 2, LABEL_REPEATED = 3
		}

		public string name { get; set; }
		public string extendee { get; set; }
		public int number { get; set; }
		public Label label { get; set; } = Label.LABEL_OPTIONAL;
		public Type type { get; set; } = Type.TYPE_DOUBLE;
		public string type_name { get; set; }
		public string default_value { get; set; }
		public FieldOptions options { get; set; }
	}

	/// <summary>Describes an enum type.</summary>
	public class EnumDescriptorProto : DescriptorMessage
	{
		public string name { get; set; }
		public List<EnumValueDescriptorProto> value { get; set; }
		public EnumOptions options { get; set; }
	}

	/// <summary>Describes one value of an enum.</summary>
	public class EnumValueDescriptorProto : DescriptorMessage
	{
		public string name { get; set; }
		public int number { get; set; }
		public EnumValueOptions options { get; set; }
	}

	/// <summary>Describes a service.</summary>
	public class ServiceDescriptorProto : DescriptorMessage
	{
		public string name { get; set; }
		public List<MethodDescriptorProto> method { get; set; }
		public ServiceOptions options { get; set; }
	}

	/// <summary>Describes one method of a service.</summary>
	public class MethodDescriptorProto : DescriptorMessage
	{
		public string name { get; set; }
		public string input_type { get; set; }
		public string output_type { get; set; }
		public MethodOptions options { get; set; }
	}

	/// <summary>Options of a .proto file.</summary>
	public class FileOptions : DescriptorMessage
	{
		/// <remarks>The serializer's parts spell the members both ways (proto names and C# names).</remarks>
		public enum OptimizeMode
		{
			SPEED = 1, CODE_SIZE = 2, LITE_RUNTIME = 3,
			Speed = SPEED, CodeSize = CODE_SIZE, LiteRuntime = LITE_RUNTIME
		}

		public string java_package { get; set; }
		public string java_outer_classname { get; set; }
		public bool java_multiple_files { get; set; }
		public bool java_generate_equals_and_hash { get; set; }
		public OptimizeMode optimize_for { get; set; } = OptimizeMode.SPEED;
		public bool cc_generic_services { get; set; }
		public bool java_generic_services { get; set; }
		public bool py_generic_services { get; set; }
		public List<UninterpretedOption> uninterpreted_option { get; set; }
	}

	/// <summary>Options of a message.</summary>
	public class MessageOptions : DescriptorMessage
	{
		public bool message_set_wire_format { get; set; }
		public bool no_standard_descriptor_accessor { get; set; }
		public List<UninterpretedOption> uninterpreted_option { get; set; }
	}

	/// <summary>Options of a field.</summary>
	public class FieldOptions : DescriptorMessage
	{
		/// <remarks>The serializer's parts spell the members both ways (proto names and C# names).</remarks>
		public enum CType
		{
			STRING = 0, CORD = 1, STRING_PIECE = 2,
			String = STRING, Cord = CORD, StringPiece = STRING_PIECE
		}

		public CType ctype { get; set; } = CType.STRING;
		public bool packed { get; set; }
		public bool deprecated { get; set; }
		public string experimental_map_key { get; set; }
		public List<UninterpretedOption> uninterpreted_option { get; set; }
	}

	/// <summary>Options of an enum.</summary>
	public class EnumOptions : DescriptorMessage
	{
		public List<UninterpretedOption> uninterpreted_option { get; set; }
	}

	/// <summary>Options of an enum value.</summary>
	public class EnumValueOptions : DescriptorMessage
	{
		public List<UninterpretedOption> uninterpreted_option { get; set; }
	}

	/// <summary>Options of a service; notify_service_option is the project's own extension (field 50005).</summary>
	public class ServiceOptions : DescriptorMessage
	{
		public List<UninterpretedOption> uninterpreted_option { get; set; }
		public int notify_service_option { get; set; }
	}

	/// <summary>Options of a method.</summary>
	public class MethodOptions : DescriptorMessage
	{
		public List<UninterpretedOption> uninterpreted_option { get; set; }
	}

	/// <summary>An option the parser could not resolve, kept as written.</summary>
	public class UninterpretedOption : DescriptorMessage
	{
		/// <summary>One dotted part of the option's name.</summary>
		public class NamePart : DescriptorMessage
		{
			public string name_part { get; set; }
			public bool is_extension { get; set; }
		}

		public List<NamePart> name { get; set; }
		public string identifier_value { get; set; }
		public ulong positive_int_value { get; set; }
		public long negative_int_value { get; set; }
		public double double_value { get; set; }
		public byte[] string_value { get; set; }
		public string aggregate_value { get; set; }
	}

	/// <summary>Source locations of the definitions in a .proto file.</summary>
	public class SourceCodeInfo : DescriptorMessage
	{
		/// <summary>One location: the path to a definition and its span in the source.</summary>
		public class Location : DescriptorMessage
		{
			public List<int> path { get; set; }
			public List<int> span { get; set; }
		}

		public List<Location> location { get; set; }
	}
}
