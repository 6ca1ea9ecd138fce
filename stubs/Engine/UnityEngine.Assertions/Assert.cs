// Stand-in for UnityEngine.Assertions.Assert (Unity 5.5/5.6 engine core). The client names the class (a using alias)
// and calls none of its checks, so it holds none.
namespace UnityEngine.Assertions
{
    /// <summary>
    /// The engine's assertion checks.
    /// </summary>
    public static class Assert
    {
    }
}
