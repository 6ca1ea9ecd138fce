/*
 * Holds an item id and a count that only the constructor sets. Visit passes both the requirement
 * and currentTicks to the visitor's item check.
 */
using System;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Common.RequirementsSystem;

namespace MelteLio.StrategyX.Common.RequirementsSystem
{
    /// <summary>
    /// Request item with id and count
    /// </summary>
    public class InventoryItemRequirement : IRequirement
    {
        public string InventoryItemId { get; private set; }
        public ulong Amount { get; private set; }

        public InventoryItemRequirement(string inventoryItemId, ulong amount)
        {
            InventoryItemId = inventoryItemId;
            Amount = amount;
        }

        public override string ToString()
        {
            return String.Format("InventoryItemId: {0}, Amount: {1}", InventoryItemId, Amount);
        }

        public void Visit(IRequirementVisitor visitor, LocalTicks currentTicks)
        {
            // This visit forwards currentTicks, unlike the building and queue requirements, so the
            // item check can depend on the time of evaluation.
            visitor.VisitInventoryItemRequirement(this, currentTicks);
        }
    }
}
