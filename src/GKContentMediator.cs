using System;
using System.Collections.Generic;
using UnityEngine;

namespace SELSAVIO.MVC
{
    /// <summary>
    /// Mediator of a window's content view. __RegisterMediator registers it and hands it the
    /// window's data through OnCreate; closing the window removes it.
    /// </summary>
    public class GKContentMediator
    {
        public const string NAME = "GKContentMediator";

        public GKContentMediator(string mediatorName, object viewComponent)
        {
            MediatorName = mediatorName;
            ViewComponent = viewComponent;
        }

        public string MediatorName { get; private set; }

        public object ViewComponent { get; private set; }

        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }

        protected virtual void OnCreate(object data)
        {
        }

        internal void Create(object data)
        {
            OnCreate(data);
        }

        /// <summary>
        /// Sets the title of the window that holds the view.
        /// </summary>
        protected void SetTitle(string title)
        {
            ((GKContent)ViewComponent).window.title = title;
        }

        protected void SendNotification(INotification notification)
        {
            Facade.Instance.SendNotification(notification);
        }

        public virtual IDictionary<string, Action<INotification>> ListNotificationInterests()
        {
            return new Dictionary<string, Action<INotification>>();
        }
    }
}
