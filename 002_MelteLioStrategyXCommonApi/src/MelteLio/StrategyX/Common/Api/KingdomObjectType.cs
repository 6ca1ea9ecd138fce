namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// The object types of a kingdom cell as the plain ints that ObjectType fields carry.
    /// </summary>
    public static class KingdomObjectType
    {
        public const int None = (int) KingdomCellObjectType.EmptyKingdomCell;
        public const int City = (int) KingdomCellObjectType.UserCity;
        public const int Monster = (int) KingdomCellObjectType.Monster;
        public const int AllianceHall = (int) KingdomCellObjectType.AllianceHall;
    }
}
