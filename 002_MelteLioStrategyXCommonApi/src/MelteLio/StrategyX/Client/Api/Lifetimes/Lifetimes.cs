using System;

namespace MelteLio.StrategyX.Client.Api.Lifetimes
{
    /// <summary>
    /// Creates lifetimes bound to others: a nested one ends with its parent, an intersection ends
    /// with the first of its inputs. Either may also be ended earlier by its definition.
    /// </summary>
    public static class Lifetimes
    {
        /// <summary>
        /// The name only labels the definition where it is created; it is not kept.
        /// </summary>
        public static LifetimeDefinition Define(this Lifetime parent, string name = null)
        {
            return CreateIntersection(parent);
        }

        public static LifetimeDefinition CreateIntersection(params Lifetime[] lifetimes)
        {
            var definition = new LifetimeDefinition();
            Action terminate = definition.Terminate;
            foreach (var lifetime in lifetimes)
            {
                // An input that ends later no longer holds the ended definition.
                var input = lifetime;
                input.AddAction(terminate);
                definition.Lifetime.AddAction(() => input.RemoveAction(terminate));
            }

            return definition;
        }
    }
}
