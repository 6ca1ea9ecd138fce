namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Kinds of campaign act as the client tells them apart; a descriptor carries its kind as an
    /// int (CampaignActDescriptor.ActKind).
    /// </summary>
    public enum ActKind
    {
        Challenge
    }
}
