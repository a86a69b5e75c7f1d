// Stand-in for the Android player activity class (com.unity3d.player.UnityPlayer): the current
// activity, and UnitySendMessage, which queues a message for the next frame as the device does.
using UnityEngine;

public static class UnityPlayer
{
    public static readonly AndroidJavaObject currentActivity = new AndroidJavaObject();

    /// <summary>Whether the game's surface view is drawn over the activity's other views.</summary>
    public static bool surfaceViewZOrderOnTop = true;

    public static void UnitySendMessage(string gameObjectName, string methodName, string message)
    {
        PlayerLoop.QueueMessage(gameObjectName, methodName, message);
    }

    public static void setSurfaceViewZOrderOnTop(bool onTop)
    {
        surfaceViewZOrderOnTop = onTop;
    }
}
