/*
 * Implementers write their data into a LadderParticipantInfo the caller passes by ref.
 */
namespace MelteLio.StrategyX.Common.Api
{
	public interface ILadderParticipantInfo
	{
		void FillParticipantInfo(ref LadderParticipantInfo participantInfo);
	}
}
