/*
 * Checks that a notification processor delivers a serialized payload only to subscribers of the
 * same name, and stops once their lifetime is terminated. The nested Processor provides the
 * transport: Subscribe files callbacks by method name, Call runs those filed under a name, and
 * Deserialize reads the byte payload through OurSerializer. The test writes messages with Bytes
 * and feeds them to Process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using Xunit;

namespace Tests.CommonApi
{
    public class NotifyServiceNotificationProcessorTests
    {
        /// <summary>
        /// The least transport a processor needs: byte payloads, subscribers kept per name for
        /// their lifetime.
        /// </summary>
        private class Processor : NotifyServiceNotificationProcessor
        {
            /// <summary>
            /// Callbacks filed by method name; a name with no entry makes Call do nothing.
            /// </summary>
            private readonly Dictionary<string, List<Action<object>>> _subscribers = new Dictionary<string, List<Action<object>>>();

            protected override void Subscribe(string methodName, Lifetime lifetime, Action<object> actionDelegate)
            {
                List<Action<object>> list;
                if (!_subscribers.TryGetValue(methodName, out list))
                    _subscribers[methodName] = list = new List<Action<object>>();
                // The test relies on this lifetime-bound add to stop delivery once the definition
                // is terminated.
                list.Add(lifetime, actionDelegate);
            }

            protected override object Deserialize(Type messageType, object data)
            {
                return OurSerializer.Deserialize(messageType, new MemoryStream((byte[]) data));
            }

            protected override void Call(string methodName, object data)
            {
                List<Action<object>> list;
                if (_subscribers.TryGetValue(methodName, out list))
                    foreach (var action in list.ToArray())
                        action(data);
            }
        }

        private static byte[] Bytes(object message)
        {
            var ms = new MemoryStream();
            OurSerializer.Serialize(ms, message);
            return ms.ToArray();
        }

        [Fact]
        public void NotificationReachesTheSubscriberOfItsNameUntilItsLifetimeEnds()
        {
            var processor = new Processor();
            var definition = Lifetimes.Define(EternalLifetime.Instance);
            var received = new List<BuildingChangedNotification>();
            processor.SubscribeBuildingChanged(definition.Lifetime, received.Add);
            var payload = Bytes(new BuildingChangedNotification { CellId = new CityCellId { Id = 7 }, Action = BuildAction.DeconstructStarted });

            // A message under another name must not reach the BuildingChanged subscriber.
            processor.Process("InventoryChanged", Bytes(new InventoryItems()));
            processor.Process("BuildingChanged", payload);
            definition.Terminate();
            // The same payload after termination must not arrive, so only one notification is
            // received.
            processor.Process("BuildingChanged", payload);

            Assert.Single(received);
            Assert.Equal(7, received[0].CellId.Id);
            Assert.Equal(BuildAction.DeconstructStarted, received[0].Action);
        }
    }
}
