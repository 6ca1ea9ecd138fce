namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// What a personal report tells the player at a glance: an attack, defence, espionage or
    /// joint attack won or lost, a gathering, a convoy, a reinforcement or a refused march. The
    /// name is both the report title's localization key and its pictogram's name.
    /// </summary>
    public enum ReportIconType
    {
        Scouting,
        SuccessfulAttack,
        FailedAttack,
        SuccessfulDefence,
        FailedDefence,
        SuccessfulEspionage,
        FailedEspionage,
        SuccessfulDefenceEspionage,
        FailedDefenceEspionage,
        SuccessfulJointAttack,
        FailedJointAttack,
        SuccessfulDefenceJointAttack,
        FailedDefenceJointAttack,
        SuccessfulGathering,
        ReceivedTradeConvoy,
        ReinforcementRecieved,
        ReinforcementSend,
        MarchMismatch
    }
}
