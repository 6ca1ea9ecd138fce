namespace MelteLio.StrategyX.Client.Api.UnityLibrary
{
    /// <summary>
    /// The console's hook for test tools: told when the console is shown and called every frame
    /// while it is. No test tool is part of the game, so there is nothing to run.
    /// </summary>
    public class TestTools
    {
        public void OnEnable()
        {
        }

        public void Update()
        {
        }
    }
}
