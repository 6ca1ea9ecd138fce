using System;

namespace MelteLio.StrategyX.Client.Api.Lifetimes
{
    /// <summary>
    /// Owns a Lifetime and is the only way to end it. Disposing it ends it too.
    /// </summary>
    public class LifetimeDefinition : IDisposable
    {
        private readonly Lifetime _lifetime = new Lifetime(false);

        internal LifetimeDefinition()
        {
        }

        public Lifetime Lifetime
        {
            get { return _lifetime; }
        }

        public bool IsTerminated
        {
            get { return _lifetime.IsTerminated; }
        }

        public void Terminate()
        {
            _lifetime.Terminate();
        }

        public void Dispose()
        {
            Terminate();
        }
    }
}
