/*
 * List of the windows now open, filled by GKFrameManager.Show and emptied by CloseWindow.
 */
using System.Collections.Generic;
using System.Linq;

namespace SELSAVIO
{
    /// <summary>
    /// The open windows.
    /// </summary>
    public class GKFrame
    {
        public readonly List<GKWindow> windows = new List<GKWindow>();

        public bool HasWindow(string id)
        {
            // Null entries are skipped, and for a destroyed Unity window the overloaded equality
            // also counts as null.
            return windows.Any(w => w != null && w.ID == id);
        }
    }
}
