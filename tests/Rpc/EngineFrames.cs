using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

namespace Tests.Rpc
{
    /// <summary>
    /// Runs engine frames, as the start program does, until a condition holds; false if it does
    /// not within 10 seconds.
    /// </summary>
    internal static class EngineFrames
    {
        public static bool RunUntil(Func<bool> done)
        {
            var time = Stopwatch.StartNew();
            while (!done())
            {
                if (time.Elapsed > TimeSpan.FromSeconds(10))
                    return false;
                EngineLoop.Step(0.02f);
                Thread.Sleep(1);
            }
            return true;
        }
    }
}
