namespace MelteLio.StrategyX.Client.Api.Lifetimes
{
    /// <summary>
    /// Holds the lifetime that never ends, for subscriptions that last as long as the program.
    /// </summary>
    public static class EternalLifetime
    {
        public static readonly Lifetime Instance = new Lifetime(true);
    }
}
