/*
 * Exposes a user's army states and checks whether the troop-training, beast-training and heal
 * queues are empty.
 */
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
	public interface IUserArmyManager
	{
		UserArmyState UserArmy { get; }
		ArmyState GetTotalConsumingArmy { get; }

		bool IsTrainQueueEmpty();
		bool IsBeastsTrainQueueEmpty();
		bool IsHealQueueEmpty();
	}
}
