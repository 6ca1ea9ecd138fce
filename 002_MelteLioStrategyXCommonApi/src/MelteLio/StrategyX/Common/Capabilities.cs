/*
 * Four string constants naming the debug, tutorial, cheats and request-tracing capabilities.
 */
namespace MelteLio.StrategyX.Common
{
	public static class Capabilities
	{
		public const string Debug = "DEBUG";
		public const string Tutorial = "TUTORIAL";
		public const string Cheats = "CHEATS";
		public const string HTTPRequestTracing = "TRACE";
	}
}
