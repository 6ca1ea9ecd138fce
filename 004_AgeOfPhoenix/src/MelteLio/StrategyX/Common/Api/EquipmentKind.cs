namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Equipment categories as the forge, workshop and hero screens list them. None is no single
    /// category (the item lists show the set items for it); Sets stands for the doll's set slot.
    /// </summary>
    public enum EquipmentKind
    {
        None,
        Helmets,
        Armor,
        Boots,
        Weapon,
        Amulets,
        Sets
    }
}
