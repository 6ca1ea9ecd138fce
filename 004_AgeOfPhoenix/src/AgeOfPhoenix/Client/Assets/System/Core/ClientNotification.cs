/*
 * Holds one queued notification: a message, its kind, the event that caused it, and an optional
 * list of inventory items exposed as Reward. The constructor used decides the kind, and the
 * properties have private setters.
 */
using MelteLio.StrategyX.Common.Api;
using System.Collections.Generic;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    public class ClientNotification
    {
        private readonly List<InventoryItem> _items;

        public ClientNotification(NotificationEvent @event, string msg, List<InventoryItem> data = null)
        {
            Message = msg;
            NotificationKind = NotificationKind.TextNotification;
            NotificationEvent = @event;
            if (data == null)
                return;
            _items = data;
        }

        /// <summary>
        /// Reward constructor: Message stays null here. Reward hands back the same list passed in,
        /// or null when none was given.
        /// </summary>
        public ClientNotification(NotificationEvent @event, List<InventoryItem> data)
        {
            NotificationEvent = @event;
            NotificationKind = NotificationKind.RewardNotification;
            if (data == null)
                return;
            _items = data;
        }

        public string Message { get; private set; }

        public NotificationKind NotificationKind { get; private set; }

        public NotificationEvent NotificationEvent { get; private set; }

        public List<InventoryItem> Reward
        {
            get { return _items; }
        }
    }
}
