using System;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace MelteLio.StrategyX.Client.Api
{
    /// <summary>
    /// The transport side of a notification listener: a subclass keeps the subscriptions, turns
    /// a raw payload into its message type and hands it to the subscribers of its name.
    /// </summary>
    public abstract class ListenerBase
    {
        protected abstract void Subscribe(string methodName, Lifetime lifetime, Action<object> actionDelegate);

        protected abstract object Deserialize(Type messageType, object data);

        protected abstract void Call(string methodName, object data);
    }
}
