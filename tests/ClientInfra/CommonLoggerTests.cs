/*
 * Removes the HeroEnergyMaxValue const from the server's game data before the client starts, and
 * expects the client's errors to report that key failing to parse.
 */
using Tests.Jobs;
using Xunit;

namespace Tests.ClientInfra
{
    [Collection("Engine")]
    public class CommonLoggerTests
    {
        [Fact]
        public void AGameDataConstTheServerLeavesOutIsLoggedAsTheClientStarts()
        {
            using (var client = new JobClient(server => server.Answers.Gd.Consts.RemoveAll(c => c.Key == "HeroEnergyMaxValue")))
            {
                Assert.Contains(client.Errors, e => e.StartsWith("Failed to parse value with key HeroEnergyMaxValue"));
            }
        }
    }
}
