/*
 * List of troop changes for an army, serialized with protobuf-net and XML. Invert builds a new
 * delta from each troop delta's own Invert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using System.Xml.Serialization;
// ReSharper disable InconsistentNaming

namespace MelteLio.StrategyX.Common.Api {
    [Serializable]
    [ProtoContract(Name = @"ArmyDelta")]
    [XmlType(TypeName = "ArmyDelta")]
    public class ArmyDelta : global::ProtoBuf.IExtensible {
        private List<TroopDelta> _Troops = new List<TroopDelta>();

        [ProtoMember(1, Name = @"Troops", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Troops", Order = 1)]
        public List<TroopDelta> Troops {
            get { return _Troops; }
            set { _Troops = value; }
        }

        /// <summary>
        /// Returns a new object holding a new list with each TroopDelta.Invert result, in the same
        /// order. This object's list is not altered.
        /// </summary>
        public ArmyDelta Invert() {
            return new ArmyDelta {
                Troops = new List<TroopDelta>(Troops.Select(delta => delta.Invert()))
            };
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
