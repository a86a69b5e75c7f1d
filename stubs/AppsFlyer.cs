// Stand-in for the AppsFlyer analytics SDK: it keeps each tracked event with its values.
using System.Collections.Generic;

public static class AppsFlyer
{
    /// <summary>
    /// Events are only stored here; nothing is sent, unlike the SDK, which reports them.
    /// </summary>
    public static readonly List<KeyValuePair<string, string[]>> events = new List<KeyValuePair<string, string[]>>();

    public static void trackLevelAchievedEvent(string level, string exp)
    {
        events.Add(new KeyValuePair<string, string[]>("af_level_achieved", new[] { level, exp }));
    }

    public static void trackPurchaseEvent(string contentID, string contentType, string revenue, string currency)
    {
        events.Add(new KeyValuePair<string, string[]>("af_purchase", new[] { contentID, contentType, revenue, currency }));
    }

    public static void trackTutorialCompletionEvent(string success, string contentID)
    {
        events.Add(new KeyValuePair<string, string[]>("af_tutorial_completion", new[] { success, contentID }));
    }
}
