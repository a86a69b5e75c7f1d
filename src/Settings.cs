using UnityEngine;

public static class Settings
{
    /// <summary>
    /// The game server; this machine unless set otherwise.
    /// </summary>
    public static string ServerHost = "127.0.0.1";
    public static int ServerPort = 7000;

    private static long serverTime;
    private static float syncedAt;

    /// <summary>
    /// The server's clock in seconds: the last time it told, and what has passed since.
    /// </summary>
    public static long ServerTime
    {
        get { return serverTime + (long)(Time.realtimeSinceStartup - syncedAt); }
        set
        {
            serverTime = value;
            syncedAt = Time.realtimeSinceStartup;
        }
    }
}
