namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
    using MelteLio.StrategyX.Client.Api.Lifetimes;
    using MelteLio.StrategyX.Common.Api;

    /// <summary>
    /// A part of a map object popup; the popup hands each part the cell it shows and the
    /// lifetime it is open for.
    /// </summary>
    public interface IMapObjectContent
    {
        void Init(KingdomLocation location, Lifetime lifetime);
    }
}
