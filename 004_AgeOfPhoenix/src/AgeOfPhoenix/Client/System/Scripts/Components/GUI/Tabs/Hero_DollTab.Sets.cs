using MelteLio.StrategyX.Common.Api;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public partial class Hero_DollTab
    {
        /// <summary>
        /// The doll's slots, as the set panels see them.
        /// </summary>
        private static readonly EquipmentSlot[] DollSlots =
        {
            EquipmentSlot.WeaponBothArmsSlot,
            EquipmentSlot.NeckSlot,
            EquipmentSlot.HeadSlot,
            EquipmentSlot.ChestSlot,
            EquipmentSlot.WeaponRightArmSlot,
            EquipmentSlot.LegsSlot
        };

        /// <summary>
        /// Groups the equipped items that belong to a set by their set, noting for each set the
        /// slots and the cropped ids of its pieces on the hero. An item that fills two slots gives
        /// both slots but counts as one piece.
        /// </summary>
        protected void SetActiveSets()
        {
            _activeSets = new global::System.Collections.Generic.List<EquippedSet>();
            var seen = new global::System.Collections.Generic.List<EquipmentItem>();

            foreach (var slot in DollSlots)
            {
                EquipmentItem item = GetEquippedItem(slot);
                if (item == null)
                {
                    continue;
                }

                string croppedId = new ItemId(item.EquipmentDescriptorWithLevelCroppedId).CroppedId;
                string setId = Data.GetEquipmentItemDescriptor(croppedId).CroppedSetId;
                if (string.IsNullOrEmpty(setId))
                {
                    continue;
                }

                EquippedSet set = _activeSets.Find(s => s.CroppedId == setId);
                if (set == null)
                {
                    set = new EquippedSet(setId);
                    _activeSets.Add(set);
                }
                set.equippedItemSlots.Add(slot);
                if (!seen.Contains(item))
                {
                    seen.Add(item);
                    set.equippedItems.Add(croppedId);
                }
            }
        }
    }
}
