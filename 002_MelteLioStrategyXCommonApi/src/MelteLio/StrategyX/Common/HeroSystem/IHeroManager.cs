/*
 * Exposes hero data as an IHeroInfo through one get-only property.
 */
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.HeroSystem
{
    public interface IHeroManager
    {
        IHeroInfo HeroInfo { get; }
    }
}
