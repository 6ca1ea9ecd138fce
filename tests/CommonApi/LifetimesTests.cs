/*
 * Checks that terminating a lifetime definition runs the actions on its lifetime newest first. It
 * also ends a definition made inside it and an intersection that includes that inner lifetime,
 * while another root definition stays alive.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Xunit;

namespace Tests.CommonApi
{
    public class LifetimesTests
    {
        [Fact]
        public void EndingADefinitionRunsItsActionsOnceLastFirstAndEndsTheLifetimesInsideIt()
        {
            var log = new List<string>();
            var outer = Lifetimes.Define(EternalLifetime.Instance);
            outer.Lifetime.AddAction(() => log.Add("first"));
            var inner = outer.Lifetime.Define();
            inner.Lifetime.AddAction(() => log.Add("inner"));
            var other = Lifetimes.Define(EternalLifetime.Instance);
            var both = Lifetimes.CreateIntersection(other.Lifetime, inner.Lifetime);
            outer.Lifetime.AddAction(() => log.Add("last"));

            outer.Terminate();
            // A second terminate must run nothing again, so the log holds three entries, not six.
            outer.Terminate();

            Assert.Equal(new[] { "last", "inner", "first" }, log);
            Assert.True(inner.IsTerminated);
            Assert.True(both.IsTerminated);
            Assert.False(other.IsTerminated);
        }
    }
}
