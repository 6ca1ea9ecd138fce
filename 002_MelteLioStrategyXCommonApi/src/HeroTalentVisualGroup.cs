/*
 * Two hero talent groups, Main (1) and AgainstInvaders (2); both serializers use the explicit
 * values and names, and the default 0 names neither.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "HeroTalentVisualGroup" )]
	[XmlType( TypeName = "HeroTalentVisualGroup" )]
	public enum HeroTalentVisualGroup
	{
		[ProtoEnum( Name = "Main", Value = 1 )]
		[XmlEnum( "Main" )]
		Main = 1,
		[ProtoEnum( Name = "AgainstInvaders", Value = 2 )]
		[XmlEnum( "AgainstInvaders" )]
		AgainstInvaders = 2,
	}
}
