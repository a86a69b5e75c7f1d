// The engine's part for this part of the game: it gives the SDK stand-in the account named on the
// command line, puts the game's boot behaviour in a scene and runs frames until the SDK's sign-in
// answer has come back (or 50 frames), printing each message the device delivers beside what the
// game logs.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length > 0)
        {
            KaopuNativeLib.account = new Dictionary<string, string>
            {
                { "openid", "kp-" + args[0].ToLowerInvariant() },
                { "username", args[0] },
                { "verifyurl", "verify://" + args[0].ToLowerInvariant() },
            };
        }

        bool signedIn = false;
        Application.logMessageReceived += (text, stack, type) => Console.WriteLine("[game] " + type + ": " + text);
        PlayerLoop.MessageDelivered += (target, method, text) =>
        {
            Console.WriteLine("[device] UnitySendMessage " + target + "." + method + " " + text);
            signedIn |= method == "reloadGameWithUserInfo" && !text.Contains("\"error\"");
        };

        new GameObject("Boot").AddComponent<GameBoot>();
        int frame = 0;
        while (!signedIn && frame < 50)
        {
            PlayerLoop.RunFrame(0.1f);
            frame++;
        }

        var line = SELSAVIO.GKPlatform.Instance.platform.ILineSvrArgs();
        Console.WriteLine(signedIn
            ? "Signed in after " + frame + " frames as " + line["username"] + " (openid " + line["openid"] + ")"
            : "No sign-in after " + frame + " frames: the SDK has no account");
        return signedIn ? 0 : 1;
    }
}
