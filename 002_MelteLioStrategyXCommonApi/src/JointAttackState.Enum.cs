/*
 * Marks a joint attack as preparing (1) or moving to its target (2); the explicit protobuf and XML
 * names fix its serialized form.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
	[ProtoContract( Name = "JointAttackState" )]
	[XmlType( TypeName = "JointAttackState" )]
	public enum JointAttackState
	{
		[ProtoEnum( Name = "PreparingForAttack", Value = 1 )]
		[XmlEnum( "PreparingForAttack" )]
		PreparingForAttack = 1,
		[ProtoEnum( Name = "MovingToTarget", Value = 2 )]
		[XmlEnum( "MovingToTarget" )]
		MovingToTarget = 2,
	}
}
