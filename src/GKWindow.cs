using System;
using SELSAVIO.MVC;
using UnityEngine;

namespace SELSAVIO
{
    /// <summary>
    /// A window opened by GKFrameManager, holding its data for the content's mediator.
    /// </summary>
    public class GKWindow : MonoBehaviour
    {
        public string ID;
        public object data;
        public string style;
        public string paper;
        public string title = string.Empty;
        public Action OnCustomCloseHandler;

        /// <summary>
        /// The window's own close control: the custom handler when one is set, else CloseWindow.
        /// </summary>
        public void OnClickClose()
        {
            if (OnCustomCloseHandler != null)
                OnCustomCloseHandler();
            else
                CloseWindow();
        }

        /// <summary>
        /// Destroys the window with its content, whose mediator is removed, then tells the game.
        /// </summary>
        public void CloseWindow()
        {
            if (this == null)
                return;
            GKFrameManager.Instance.GKFrame.windows.Remove(this);
            Destroy(gameObject);
            Facade.Instance.SendNotification(new CloseWindowNotication(ID));
        }
    }
}
