/*
 * Keeps the player's mail summaries on one shared instance, created on first use; CleanMessageDB
 * empties that same list in place.
 */
using System.Collections.Generic;
using GKClient;

/// <summary>
/// The player's mail.
/// </summary>
public class MessageProxy
{
    private static MessageProxy instance;

    public List<MessageSummaryVO> messages = new List<MessageSummaryVO>();

    public static MessageProxy Instance
    {
        get { return instance ?? (instance = new MessageProxy()); }
    }

    public void CleanMessageDB()
    {
        messages.Clear();
    }
}
