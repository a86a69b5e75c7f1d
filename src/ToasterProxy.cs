/*
 * Keeps one label, made by the first ShowToaster call unless one was already assigned, and
 * overwrites its text with each new message.
 */
using UnityEngine;

/// <summary>
/// Shows short messages in the toaster label.
/// </summary>
public class ToasterProxy
{
    private static ToasterProxy instance;

    public UILabel toaster;

    public static ToasterProxy Instance
    {
        get { return instance ?? (instance = new ToasterProxy()); }
    }

    public void ShowToaster(string text)
    {
        if (toaster == null)
            toaster = new GameObject("Toaster").AddComponent<UILabel>();
        toaster.text = text;
    }
}
