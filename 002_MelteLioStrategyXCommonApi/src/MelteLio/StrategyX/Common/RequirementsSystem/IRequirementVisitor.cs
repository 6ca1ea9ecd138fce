/*
 * Declares a visitor with one callback per requirement kind, so code that evaluates requirements
 * can handle each concrete requirement type in its own method. Most callbacks take only the
 * requirement itself.
 */
namespace MelteLio.StrategyX.Common.RequirementsSystem
{
	public interface IRequirementVisitor
	{
		void VisitBuildingRequirement(BuildingRequirement buildingRequirement);
		void VisitBuildQueueIsEmptyRequirement(BuildQueueIsEmptyRequirement buildQueueEmptyRequirement);
		void VisitHeroTrainQueueIsEmptyRequirement(HeroTrainQueueIsEmptyRequirement heroTrainQueueIsEmptyRequirement);
		void VisitResearchQueueIsEmptyRequirement(ResearchQueueIsEmptyRequirement researchQueueIsEmptyRequirement);
		void VisitTroopTrainQueueIsEmptyRequirement(TroopTrainQueueIsEmptyRequirement troopTrainQueueIsEmptyRequirement);
		void VisitBeastsTrainQueueIsEmptyRequirement(BeastsTrainQueueIsEmptyRequirement breastsTrainQueueIsEmptyRequirement);
		void VisitBeastsMaximumAliveRequirementRequirement(BeastsMaximumAliveRequirement beastsMaximumAliveRequirement);
		void VisitResearchRequirement(ResearchRequirement researchRequirement);
		/// <summary>
		/// Only this callback also receives the current LocalTicks, which matches IInventory.Get
		/// and GetEx, where reading an item needs the same ticks value.
		/// </summary>
		void VisitInventoryItemRequirement(InventoryItemRequirement inventoryItemRequirement, MelteLio.StrategyX.Common.ResourceSystem.LocalTicks currentTicks);
		void VisitHeroTalentRequirement(TalentRequirement talentRequirement);
	}
}
