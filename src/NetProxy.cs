/*
 * Wraps each command in a header carrying a running request number and the command id, sends it
 * through NetRTS as one JSON line and blocks until the reply line arrives; a failed reply is
 * logged, and a successful one hands its body to the callback.
 */
using System;
using System.Collections.Generic;
using JsonFx.Json;
using UnityEngine;

/// <summary>
/// Sends the game's commands to the server; a reply with succ 1 hands its body to the caller.
/// </summary>
public class NetProxy
{
    public const int DRAGON_INFO = 5001;
    public const int DRAGON_ACTION = 5002;
    public const int PAYMENT_REFRESH = 6001;

    private static NetProxy instance;
    private int no;

    public static NetProxy Instance
    {
        get { return instance ?? (instance = new NetProxy()); }
    }

    public void Send(int cmd, Dictionary<string, object> body, Action<Dictionary<string, object>> callback)
    {
        // no is incremented before use, so the first request carries 1 and the second 2, counting
        // across the whole session.
        var header = new Dictionary<string, object> { { "no", ++no }, { "cmd", cmd } };
        var request = new Dictionary<string, object> { { "header", header }, { "body", body } };
        var reply = JsonReader.Deserialize<Dictionary<string, object>>(NetRTS.Request(JsonWriter.Serialize(request)));
        var replyBody = reply["body"] as Dictionary<string, object>;
        // The int cast relies on the JSON reader giving whole numbers as int; any succ other than
        // 1 skips the callback.
        if ((int)((Dictionary<string, object>)reply["header"])["succ"] != 1)
            Debug.LogError("Command " + cmd + " failed: " + JsonWriter.Serialize(replyBody));
        else if (callback != null)
            callback(replyBody);
    }

    public void OnReceivePaymentRefresh()
    {
        // With no callback, a success is silent and only a failure is logged.
        Send(PAYMENT_REFRESH, new Dictionary<string, object>(), null);
    }
}
