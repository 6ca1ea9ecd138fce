// Stand-in for UnityEngine.Time (Unity 5.5/5.6 engine core): frame time, advanced by EngineLoop.Step.
namespace UnityEngine
{
    /// <summary>
    /// The frame clock: advances only with EngineLoop.Step, so real time and game time are the loop's.
    /// </summary>
    public class Time
    {
        public static float deltaTime { get; private set; }

        public static float time { get; private set; }

        public static int frameCount { get; private set; }

        public static float realtimeSinceStartup { get; private set; }

        internal static void Advance(float delta)
        {
            deltaTime = delta;
            time += delta;
            realtimeSinceStartup += delta;
            frameCount++;
        }
    }
}
