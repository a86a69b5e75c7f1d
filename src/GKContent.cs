using UnityEngine;

namespace SELSAVIO
{
    /// <summary>
    /// Base of a window's content view; the content sits under its window.
    /// </summary>
    public class GKContent : MonoBehaviour
    {
        public GKWindow window
        {
            get { return transform.parent == null ? null : transform.parent.GetComponent<GKWindow>(); }
        }
    }
}
