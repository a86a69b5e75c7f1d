/*
 * Shows one shared tooltip, made on the first call and reused by later ones, setting its title and
 * content labels, the content width and its local position.
 */
using UnityEngine;

/// <summary>
/// The tooltip shown beside a tapped icon.
/// </summary>
public class UIItemTip : MonoBehaviour
{
    public static UIItemTip current;

    public UILabel lblTitle;
    public UILabel lblContent;

    public static void Show(string title, string content, int width, Vector3 screenPos, bool above)
    {
        if (current == null)
            current = new GameObject("UIItemTip").AddComponent<UIItemTip>();
        current.lblTitle.text = title;
        current.lblContent.text = content;
        current.lblContent.width = width;
        current.transform.localPosition = screenPos;
    }
}
