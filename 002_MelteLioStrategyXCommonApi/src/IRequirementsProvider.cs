/*
 * Exposes a list of requirements plus a gold cost and a time in seconds.
 */
using System.Collections.Generic;

namespace MelteLio.StrategyX.Common.Api
{
	public interface IRequirementsProvider
	{
		List<Requirement> Requirements { get; }
		ulong Gold { get; }
		ulong TimeInSecs { get; }
	}
}
