using System.Collections.Generic;

namespace AsyncBundles
{
    /// <summary>
    /// A loader that holds a bundle for the users it counts.
    /// </summary>
    public interface IAsyncRefs
    {
        int InstanceId { get; }
        string Name { get; }
        IEnumerable<object> Refs { get; }
    }
}
