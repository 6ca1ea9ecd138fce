/*
 * Requirements accept an IRequirementVisitor together with the current LocalTicks.
 */
using MelteLio.StrategyX.Common.ResourceSystem;

namespace MelteLio.StrategyX.Common.RequirementsSystem
{
    public interface IRequirement
    {
        void Visit(IRequirementVisitor visitor, LocalTicks currentTicks);
    }
}
