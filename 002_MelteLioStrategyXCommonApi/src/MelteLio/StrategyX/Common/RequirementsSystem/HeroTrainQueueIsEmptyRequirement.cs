/*
 * Marker requirement with no data; Visit passes it to the visitor's hero-training-queue check and
 * ignores currentTicks.
 */
using MelteLio.StrategyX.Common.ResourceSystem;

namespace MelteLio.StrategyX.Common.RequirementsSystem
{
    public class HeroTrainQueueIsEmptyRequirement : IRequirement
    {
        public void Visit(IRequirementVisitor visitor, LocalTicks currentTicks)
        {
            visitor.VisitHeroTrainQueueIsEmptyRequirement(this);
        }
    }
}
