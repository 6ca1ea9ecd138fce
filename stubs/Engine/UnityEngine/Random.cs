// Stand-in for UnityEngine.Random (Unity 5.5/5.6 engine core): random numbers from System.Random.
namespace UnityEngine
{
    /// <summary>
    /// Random numbers, as the engine's Random: float ranges inclusive, int ranges exclusive of max.
    /// </summary>
    public sealed class Random
    {
        private static readonly System.Random _random = new System.Random();

        public static float value
        {
            get { return (float)_random.NextDouble(); }
        }

        public static float Range(float min, float max)
        {
            return min + (float)_random.NextDouble() * (max - min);
        }

        public static int Range(int min, int max)
        {
            return max <= min ? min : _random.Next(min, max);
        }
    }
}
