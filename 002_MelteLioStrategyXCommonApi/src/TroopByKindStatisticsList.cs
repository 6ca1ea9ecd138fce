/*
 * Keeps one TroopByKindStatistics record per CombatUnitKind as a protobuf-net and XML serializable
 * list. GetEmptyInstance seeds every kind except UnknownType, and the indexer returns the record
 * for a kind, creating it when it is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [XmlType(TypeName = "TroopByKindStatisticsList")]
    [ProtoContract(Name = "TroopByKindStatisticsList")]
    public class TroopByKindStatisticsList : IExtensible
    {
        private List<TroopByKindStatistics> _List = new List<TroopByKindStatistics>();

        /// <summary>
        /// The getter changes the list: a kind with no record gets a new one appended and returned,
        /// so with a non-null list the result is never null. UnknownType can be added this way as
        /// well. If a deserialized list holds two records of one kind, the first match is returned
        /// and the duplicates are not merged.
        /// </summary>
        public TroopByKindStatistics this[CombatUnitKind kind]
        {
            get
            {
                TroopByKindStatistics v = _List.FirstOrDefault(x => x.UnitKind == kind);

                if (v == null)
                {
                    v = new TroopByKindStatistics { UnitKind = kind };
                    _List.Add(v);
                }

                return v;

            }
        }

        public static TroopByKindStatisticsList GetEmptyInstance()
        {
            TroopByKindStatisticsList v = new TroopByKindStatisticsList();
            v._List = Enum.GetValues(typeof(CombatUnitKind)).Cast<CombatUnitKind>().Where(x => x != CombatUnitKind.UnknownType).Select(x => new TroopByKindStatistics { UnitKind = x }).ToList();
            return v;
        }

        [ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("List", Order = 1)]
        public List<TroopByKindStatistics> List
        {
            get { return _List; }
            set { _List = value; }
        }

        #region Implementation of IExtensible

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }
}
