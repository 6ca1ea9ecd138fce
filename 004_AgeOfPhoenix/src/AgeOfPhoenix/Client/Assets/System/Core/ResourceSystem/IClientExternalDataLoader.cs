using MelteLio.StrategyX.Common.ResourceSystem;

namespace AgeOfPhoenix.Client.Assets.System.Core.ResourceSystem
{
    /// <summary>
    /// A source of the game data tables that the client can also update: it tells which game data
    /// version it holds and stores a newer bundle the server sends.
    /// </summary>
    public interface IClientExternalDataLoader : IExternalDataLoader
    {
        long GetGdVersion();

        void SaveGD(byte[] bytes);
    }
}
