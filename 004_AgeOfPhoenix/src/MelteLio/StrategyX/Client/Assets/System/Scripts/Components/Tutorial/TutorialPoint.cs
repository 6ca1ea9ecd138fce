namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// Tutorial progress steps reported when a campaign tutorial act is done; the step is the act's number.
    /// </summary>
    public static class TutorialPoint
    {
        public const int Town = 1;
        public const int House = 2;
        public const int Farm = 3;
        public const int Research = 4;
    }
}
