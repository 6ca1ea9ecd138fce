/*
 * Tells a usual hero attack (1) from a serial one (2); the explicit ProtoEnum and XmlEnum names
 * keep the serialized forms fixed.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "HeroAttackType" )]
	[XmlType( TypeName = "HeroAttackType" )]
	public enum HeroAttackType
	{
		[ProtoEnum( Name = "UsualAttack", Value = 1 )]
		[XmlEnum( "UsualAttack" )]
		UsualAttack = 1,
		[ProtoEnum( Name = "SerialAttack", Value = 2 )]
		[XmlEnum( "SerialAttack" )]
		SerialAttack = 2,
	}
}
