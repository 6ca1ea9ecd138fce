/*
 * Names languages from English through Belarusian as values 0 to 17, with no gaps. English holds
 * 0, so default(LanguageKind) and any unassigned field of this type read as English. Both
 * serializers use each member's explicit ProtoEnum value and XmlEnum name, so reordering members
 * in source changes nothing, but changing a number or XML name changes what earlier serialized
 * data decodes to.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "LanguageKind" )]
	[XmlType( TypeName = "LanguageKind" )]
	public enum LanguageKind
	{
		[ProtoEnum( Name = "English", Value = 0 )]
		[XmlEnum( "English" )]
		English = 0,
		[ProtoEnum( Name = "Russian", Value = 1 )]
		[XmlEnum( "Russian" )]
		Russian = 1,
		[ProtoEnum( Name = "Spanish", Value = 2 )]
		[XmlEnum( "Spanish" )]
		Spanish = 2,
		[ProtoEnum( Name = "German", Value = 3 )]
		[XmlEnum( "German" )]
		German = 3,
		[ProtoEnum( Name = "French", Value = 4 )]
		[XmlEnum( "French" )]
		French = 4,
		[ProtoEnum( Name = "Italian", Value = 5 )]
		[XmlEnum( "Italian" )]
		Italian = 5,
		[ProtoEnum( Name = "Japanese", Value = 6 )]
		[XmlEnum( "Japanese" )]
		Japanese = 6,
		[ProtoEnum( Name = "Korean", Value = 7 )]
		[XmlEnum( "Korean" )]
		Korean = 7,
		[ProtoEnum( Name = "Turkish", Value = 8 )]
		[XmlEnum( "Turkish" )]
		Turkish = 8,
		[ProtoEnum( Name = "Swedish", Value = 9 )]
		[XmlEnum( "Swedish" )]
		Swedish = 9,
		[ProtoEnum( Name = "Norwegian", Value = 10 )]
		[XmlEnum( "Norwegian" )]
		Norwegian = 10,
		[ProtoEnum( Name = "Ukrainian", Value = 11 )]
		[XmlEnum( "Ukrainian" )]
		Ukrainian = 11,
		[ProtoEnum( Name = "Portuguese", Value = 12 )]
		[XmlEnum( "Portuguese" )]
		Portuguese = 12,
		[ProtoEnum( Name = "Filipino", Value = 13 )]
		[XmlEnum( "Filipino" )]
		Filipino = 13,
		[ProtoEnum( Name = "Persian", Value = 14 )]
		[XmlEnum( "Persian" )]
		Persian = 14,
		[ProtoEnum( Name = "Hindi", Value = 15 )]
		[XmlEnum( "Hindi" )]
		Hindi = 15,
		[ProtoEnum( Name = "Hebrew", Value = 16 )]
		[XmlEnum( "Hebrew" )]
		Hebrew = 16,
		/// <summary>
		/// Highest value is 17; a language appended after it would take 18.
		/// </summary>
		[ProtoEnum( Name = "Belarusian", Value = 17 )]
		[XmlEnum( "Belarusian" )]
		Belarusian = 17,
	}
}
