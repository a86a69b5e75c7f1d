/*
 * Singleton message bus. Each mediator is stored with the handler table it returns at
 * registration, so later changes to that table are never seen. A notification runs every matching
 * handler in registration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SELSAVIO.MVC
{
    /// <summary>
    /// Routes notifications: each one runs the handler that every registered mediator lists under
    /// its name.
    /// </summary>
    public class Facade
    {
        private static Facade instance;

        private readonly List<KeyValuePair<GKContentMediator, IDictionary<string, Action<INotification>>>> mediators =
            new List<KeyValuePair<GKContentMediator, IDictionary<string, Action<INotification>>>>();

        public static Facade Instance
        {
            get { return instance ?? (instance = new Facade()); }
        }

        public void RegisterMediator(GKContentMediator mediator)
        {
            // The interests are read once, here; registering the same mediator twice makes two
            // entries, and its handler then runs twice.
            mediators.Add(new KeyValuePair<GKContentMediator, IDictionary<string, Action<INotification>>>(mediator, mediator.ListNotificationInterests()));
            mediator.OnRegister();
        }

        public void RemoveMediator(GKContentMediator mediator)
        {
            // Removes every entry for the mediator but calls OnRemove once, and only if something
            // was actually removed.
            if (mediators.RemoveAll(m => m.Key == mediator) > 0)
                mediator.OnRemove();
        }

        public void SendNotification(INotification notification)
        {
            // Walks a copy, so handlers may register or remove mediators while a notification is
            // being sent; ones added during the send miss it.
            foreach (var entry in mediators.ToList())
            {
                Action<INotification> handler;
                // Skips an entry that an earlier handler in this same send has removed.
                if (mediators.Contains(entry) && entry.Value.TryGetValue(notification.Name, out handler))
                    handler(notification);
            }
        }
    }
}
