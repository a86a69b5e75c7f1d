/*
 * Message box kept as one shared instance, created on the first Show. A later call overwrites the
 * text, level and style of the box already shown.
 */
using GKClient;
using UnityEngine;

/// <summary>
/// A message box.
/// </summary>
public class GKAlert : MonoBehaviour
{
    public static GKAlert current;

    public UILabel lblTitle;
    public UILabel lblContent;
    public ALERT_LEVEL level;
    public int style;

    public static void Show(string content, string title, ALERT_LEVEL level, int style)
    {
        if (current == null)
            current = new GameObject("GKAlert").AddComponent<GKAlert>();
        current.lblContent.text = content;
        current.lblTitle.text = title;
        current.level = level;
        current.style = style;
    }
}
