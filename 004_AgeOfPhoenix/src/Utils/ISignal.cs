using System;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Utils
{
    /// <summary>
    /// An event with one argument: handlers subscribe for a lifetime, and Fire calls them.
    /// </summary>
    public interface ISignal<T>
    {
        void Subscribe(Lifetime lifetime, Action<T> handler);

        void Fire(T value);
    }
}
