/*
 * Converts a march received from the game's API into the data used to draw it, copying its
 * endpoints, id, kind and timer values into a new SharedTimerInfo.
 */
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions
{
    public static class MarchInfoEx
    {
        public static MarchVisualData ToVisualData(this MarchInfo marchInfo)
        {
            // The alliance id comes from the current user's alliance, not from the march, and
            // TimerInfo must be non-null.
            return new MarchVisualData
            {
                From = marchInfo.SourceLocation,
                To = marchInfo.DestinationLocation,
                MarchId = marchInfo.MarchId,
                MarchKind = marchInfo.MarchKind,
                MarchAllianceId = Game.State.AlliancesManager.UserAllianceId,

                TimerInfo = new SharedTimerInfo(
                    marchInfo.TimerInfo.StartTime,
                    marchInfo.TimerInfo.FinishTime,
                    marchInfo.TimerInfo.BoostSeconds
                )
            };
        }
    }
}
