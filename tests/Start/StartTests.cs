/*
 * Runs two programs through dotnet as separate processes. The GameServer program starts on port 0,
 * and the text after the colon in its first output line gives the port. The Host program gets that
 * port, 60 and any extra options. Each test checks Host's exit code and looks for marker lines in
 * what it printed, either for a login that reaches City or for a refused token. The server process
 * is killed in a finally block.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// The start as README runs it: the game server stand-in and the start program, each its own process.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void TheClientRegistersLogsInAndReachesTheCityWithTheUserOfTheFullState()
        {
            string output;
            var exitCode = RunStart(out output);

            Assert.Equal(0, exitCode);
            Assert.Contains("[start] login token token-1", output);
            Assert.Contains("[start] full state loaded: user 1 Player", output);
            Assert.Contains("[start] manager initialised: ServerMaintenanceManager", output);
            Assert.Contains("[start] state City", output);
        }

        [Fact]
        public void ATokenTheServerRefusesIsDroppedAndShowsTheLoginFailure()
        {
            string output;
            // The server did not give out this token, so the run should end with exit code 1.
            var exitCode = RunStart(out output, "--token", "token-never-given");

            Assert.Equal(1, exitCode);
            Assert.Contains("[start] login failure shown (LoginResponseContent); login token now ''", output);
            Assert.DoesNotContain("[start] state City", output);
        }

        /// <summary>
        /// Runs the start for at most 60 s; its exit code, and in output what it printed.
        /// </summary>
        private static int RunStart(out string output, params string[] options)
        {
            using (var server = Start(typeof(GameServer.Program).Assembly.Location, "0"))
            {
                var port = server.StandardOutput.ReadLine().Split(':')[1];
                try
                {
                    // The arguments read "port 60 options…"; with no options, only a trailing
                    // space follows 60.
                    using (var host = Start(typeof(Host.Program).Assembly.Location, port + " 60 " + string.Join(" ", options)))
                    {
                        // Output is drained before waiting, because a child that fills the
                        // redirected pipe would block, and waiting first could then deadlock.
                        output = host.StandardOutput.ReadToEnd();
                        host.WaitForExit();
                        return host.ExitCode;
                    }
                }
                finally
                {
                    // Host has already exited here or failed, so only the server is still running.
                    server.Kill();
                }
            }
        }

        private static Process Start(string assembly, string arguments)
        {
            // Quoting the path keeps spaces intact. The working directory is the assembly's
            // folder, so relative paths resolve beside it.
            var info = new ProcessStartInfo("dotnet", "\"" + assembly + "\" " + arguments)
            {
                RedirectStandardOutput = true,
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(assembly)
            };
            return Process.Start(info);
        }
    }
}
