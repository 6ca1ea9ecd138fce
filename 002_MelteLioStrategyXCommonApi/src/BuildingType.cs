/*
 * Numbers building types 0 through 27 with no gaps, and gives each the same name in protobuf-net
 * and XmlSerializer so both formats identify a member by the same text and number. Serialized data
 * holds these numbers and names, so renumbering a member or changing an attribute string breaks
 * reading data already written. A new type goes at the end with the next free value.
 */
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  /// <summary>
  /// Types of buildings.
  /// </summary>
  [ProtoContract(Name=@"BuildingType")]
  [XmlType(TypeName = "BuildingType")]
  public enum BuildingType
  {
        /// <summary>
        /// EmptyBuilding is 0, so a BuildingType field that is never assigned reads as
        /// EmptyBuilding rather than as any real building.
        /// </summary>
        [ProtoEnum(Name = "EmptyBuilding", Value = 0)]
        [XmlEnum("EmptyBuilding")]
        EmptyBuilding = 0,

        /// <summary>
        /// XmlSerializer writes the XmlEnum text in place of the number, so XML data carries the
        /// name while protobuf data carries the Value; both must stay fixed for a member once data
        /// exists.
        /// </summary>
        [ProtoEnum(Name = "Farm", Value = 1)]
        [XmlEnum("Farm")]
        Farm = 1,

        [ProtoEnum(Name = "StoreHouse", Value = 2)]
        [XmlEnum("StoreHouse")]
        StoreHouse = 2,

        [ProtoEnum(Name = "Hospital", Value = 3)]
        [XmlEnum("Hospital")]
        Hospital = 3,

        [ProtoEnum(Name = "Barracks", Value = 4)]
        [XmlEnum("Barracks")]
        Barracks = 4,

        [ProtoEnum(Name = "Sawmill", Value = 5)]
        [XmlEnum("Sawmill")]
        Sawmill = 5,

        [ProtoEnum(Name = "Quarry", Value = 6)]
        [XmlEnum("Quarry")]
        Quarry = 6,

        [ProtoEnum(Name = "Mine", Value = 7)]
        [XmlEnum("Mine")]
        Mine = 7,

        [ProtoEnum(Name = "Market", Value = 8)]
        [XmlEnum("Market")]
        Market = 8,

        [ProtoEnum(Name = "Villa", Value = 9)]
        [XmlEnum("Villa")]
        Villa = 9,

        [ProtoEnum(Name = "Forge", Value = 10)]
        [XmlEnum("Forge")]
        Forge = 10,

        [ProtoEnum(Name = "HeroHouse", Value = 11)]
        [XmlEnum("HeroHouse")]
        HeroHouse = 11,

        [ProtoEnum(Name = "Academy", Value = 12)]
        [XmlEnum("Academy")]
        Academy = 12,

        [ProtoEnum(Name = "Citadel", Value = 13)]
        [XmlEnum("Citadel")]
        Citadel = 13,

        [ProtoEnum(Name = "Menagerie", Value = 14)]
        [XmlEnum("Menagerie")]
        Menagerie = 14,

        [ProtoEnum(Name = "Staff", Value = 15)]
        [XmlEnum("Staff")]
        Staff = 15,

        [ProtoEnum(Name = "Workshop", Value = 16)]
        [XmlEnum("Workshop")]
        Workshop = 16,

        [ProtoEnum(Name = "ShrineOfWar", Value = 17)]
        [XmlEnum("ShrineOfWar")]
        ShrineOfWar = 17,

        [ProtoEnum(Name = "Garrison", Value = 18)]
        [XmlEnum("Garrison")]
        Garrison = 18,

        [ProtoEnum(Name = "Walls", Value = 19)]
        [XmlEnum("Walls")]
        Walls = 19,

        [ProtoEnum(Name = "WatchTower", Value = 20)]
        [XmlEnum("WatchTower")]
        WatchTower = 20,

        /// <summary>
        /// Named by the client (004), which handles them apart; no member above means the same.
        /// </summary>
        [ProtoEnum(Name = "Altar", Value = 21)]
        [XmlEnum("Altar")]
        Altar = 21,

        /// <summary>
        /// Builder through Terminal continue the count from 22 to 27; Terminal is the highest
        /// value, so a new member would take 28.
        /// </summary>
        [ProtoEnum(Name = "Builder", Value = 22)]
        [XmlEnum("Builder")]
        Builder = 22,

        [ProtoEnum(Name = "Embassy", Value = 23)]
        [XmlEnum("Embassy")]
        Embassy = 23,

        [ProtoEnum(Name = "Hiding", Value = 24)]
        [XmlEnum("Hiding")]
        Hiding = 24,

        [ProtoEnum(Name = "Inn", Value = 25)]
        [XmlEnum("Inn")]
        Inn = 25,

        [ProtoEnum(Name = "Temple", Value = 26)]
        [XmlEnum("Temple")]
        Temple = 26,

        [ProtoEnum(Name = "Terminal", Value = 27)]
        [XmlEnum("Terminal")]
        Terminal = 27,
  }
  
}
