/*
 * Singleton that opens windows and tracks them in GKFrame. Each Show creates a new window, records
 * it and stores the caller's data and style on it. It then searches this assembly for a class
 * whose ContentID matches contentId, and the first such class becomes the content component.
 */
using System;
using System.Linq;
using UnityEngine;

namespace SELSAVIO
{
    /// <summary>
    /// Opens windows: a window holding the content view whose ContentID matches, or the window alone
    /// where no view of this part does.
    /// </summary>
    public class GKFrameManager
    {
        private static GKFrameManager instance;

        public readonly GKFrame GKFrame = new GKFrame();

        public static GKFrameManager Instance
        {
            get { return instance ?? (instance = new GKFrameManager()); }
        }

        public GKWindow Show(string windowId, string contentId, object data, string style)
        {
            var window = new GameObject(windowId).AddComponent<GKWindow>();
            window.ID = windowId;
            window.data = data;
            window.style = style;
            GKFrame.windows.Add(window);

            // The whole assembly is scanned on every call; if several classes share an id, the
            // first one found wins.
            var contentType = typeof(GKFrameManager).Assembly.GetTypes().FirstOrDefault(t =>
            {
                var id = (ContentIDAttribute)Attribute.GetCustomAttribute(t, typeof(ContentIDAttribute));
                return id != null && id.id == contentId;
            });
            if (contentType != null)
            {
                var content = new GameObject(contentId);
                // The content must be a child of the window: GKContent.window reads its parent,
                // and destroying the window also destroys the content.
                content.transform.parent = window.transform;
                content.AddComponent(contentType);
            }
            return window;
        }
    }
}
