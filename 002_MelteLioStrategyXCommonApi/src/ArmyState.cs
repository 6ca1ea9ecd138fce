/*
 * Army composition as a list of troops with amounts, plus queries that count units by kind, type
 * or nature. Equality compares the lists in order, while the hash sums troop hashes and so ignores
 * order. Lists that are equal in order therefore always hash equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using System.Xml.Serialization;
// ReSharper disable InconsistentNaming

namespace MelteLio.StrategyX.Common.Api {
    [Serializable]
    [ProtoContract(Name = @"ArmyState")]
    [XmlType(TypeName = "ArmyState")]
    public class ArmyState : global::ProtoBuf.IExtensible {
        private List<Troop> _Troops = new List<Troop>();

        [ProtoMember(1, Name = @"Troops", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Troops", Order = 1)]
        public List<Troop> Troops {
            get { return _Troops; }
            set { _Troops = value; }
        }

        public bool IsEmpty() {
            // True for an empty list and for a list whose troops all have amount 0.
            return !Troops.Any(troop => troop.Amount != 0);
        }

        public bool Equals(ArmyState armyState) {
            // Order matters: the same troops listed in another order are not equal.
            return Troops.SequenceEqual(armyState.Troops);
        }

        public override int GetHashCode() {
            return Troops.Aggregate(0, (hash, troop) => unchecked(hash + troop.GetHashCode()));
        }

        public string GetDescription() {
            // Joins troop descriptions with "; " inside brackets, so an empty army gives "[]".
            return "[" + string.Join("; ", Troops.Select(x => x.GetDescription()).ToArray()) + "]";
        }

        public override bool Equals(object obj) {
            // Uses is, so a null argument gives false and a subclass instance can match.
            return obj is ArmyState && Equals((ArmyState) obj);
        }

        /// <summary>
        /// Total amount over all troops, zero-amount troops included; for troops of 10 and 5 the
        /// result is 15.
        /// </summary>
        public ulong Count {
            get {
                ulong result = 0;
                foreach (var troop in Troops)
                    result += troop.Amount;
                return result;
            }
        }

        public ulong GetUnitCount(CombatUnitKind combatUnitKind) {
            return Troops.Where(troop => troop.CombatUnitType.Kind.Equals(combatUnitKind))
                .Aggregate<Troop, ulong>(0, (current, troop) => current + troop.Amount);
        }

        public ulong GetUnitCount(CombatUnitType combatUnitType) {
            return Troops.Where(troop => troop.CombatUnitType.Equals(combatUnitType))
                .Aggregate<Troop, ulong>(0, (current, troop) => current + troop.Amount);
        }

        public ulong GetUnitCount(NatureOfUnit natureOfUnit)
        {
            return GetUnitsByNature(natureOfUnit).Aggregate<Troop, ulong>(0, (current, troop) => current + troop.Amount);
        }

        /// <summary>
        /// Where is deferred, so the result reflects Troops as it is when enumerated, not when this
        /// method is called. Any nature other than Beast or Spy selects every troop whose kind is
        /// neither beasts nor spies.
        /// </summary>
        public IEnumerable<Troop> GetUnitsByNature(NatureOfUnit natureOfUnit)
        {
            switch (natureOfUnit) {
                case NatureOfUnit.Beast:
                    return Troops.Where(troop => troop.CombatUnitType.Kind == CombatUnitKind.Beasts);
                case NatureOfUnit.Spy:
                    return Troops.Where(troop => troop.CombatUnitType.Kind == CombatUnitKind.Spies);
                default:
                    return Troops.Where(troop => troop.CombatUnitType.Kind != CombatUnitKind.Beasts &&
                                                 troop.CombatUnitType.Kind != CombatUnitKind.Spies);
            }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
