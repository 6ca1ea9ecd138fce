/*
 * Client provider ids 1 to 5; unlike its neighbours, this enum carries no serialization
 * attributes.
 */
namespace MelteLio.StrategyX.Common.Api
{
    public enum SideClientProvider
    {
        MRGroup = 1,
        MRGroupWebGL = 2,
        VKWebGL = 3,
        Facebook = 4,
        OK = 5
    }
}
