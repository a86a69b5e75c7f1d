/*
 * Exercises sign-in, account switching, logout, role upload and event tracking through GKPlatform,
 * SDKTrackerCallbacks and the static HUAWEIPlatformCaller hooks. Before each test, KaopuNativeLib
 * is reset and given a signed-in account. Answers sent to game objects through PlayerLoop are
 * recorded as method and text, so a test can count retries. Several flows proceed only after
 * HUAWEIPlatformCaller.auth() and a later frame, which is why most steps run frames before
 * asserting.
 */
using System.Collections.Generic;
using System.Linq;
using GKClient;
using Newtonsoft.Json.Linq;
using SELSAVIO;
using SELSAVIO.MVC;
using UnityEngine;
using Xunit;

public class PlatformTests : SceneTest
{
    private readonly List<string> answers = new List<string>();

    public PlatformTests()
    {
        KaopuNativeLib.Reset();
        KaopuNativeLib.account = new Dictionary<string, string> { { "openid", "kp-7" }, { "username", "Alice" }, { "verifyurl", "verify://7" } };
        // MessageDelivered is static, so Dispose removes the handler; otherwise it would keep this
        // instance alive and record later tests' answers.
        PlayerLoop.MessageDelivered += OnAnswer;
    }

    public override void Dispose()
    {
        PlayerLoop.MessageDelivered -= OnAnswer;
        base.Dispose();
    }

    private void OnAnswer(string target, string method, string text)
    {
        answers.Add(method + " " + text);
    }

    private SDKTrackerCallbacks Callbacks()
    {
        var callbacks = new GameObject("SDKTrackerCallbacks").AddComponent<SDKTrackerCallbacks>();
        PlayerLoop.RunFrame(0.05f);
        return callbacks;
    }

    [Fact]
    public void TheGameStartsAndSignsInWithTheSdkAccount()
    {
        UnityPlayer.surfaceViewZOrderOnTop = true;
        // With the table cleared, finding "Max" for "common.max" afterwards shows the boot reloads
        // localization, just as the true z-order flag set above must come back false.
        GDSManager.Instance.localizationGDS.Clear();
        new GameObject("Boot").AddComponent<GameBoot>();
        PlayerLoop.RunFrame(0.05f);
        PlayerLoop.RunFrame(0.05f);

        Assert.Equal("Max", SELSAVIO.I18N.I18n.T("common.max"));
        Assert.False(UnityPlayer.surfaceViewZOrderOnTop);
        Assert.True(((SDKNotification)notes.heard.Single()).success);
        var args = GKPlatform.Instance.platform.ILineSvrArgs();
        // The platform and os_type numbers are fixed values that the sign-in arguments must carry
        // beside the SDK account fields.
        Assert.Equal(new object[] { "kp-7", "Alice", "verify://7", 7, 9 },
            new[] { args["openid"], args["username"], args["verifyurl"], args["platform"], args["os_type"] });

        var first = SDKTrackerCallbacks.Instance;
        var copy = new GameObject("copy").AddComponent<SDKTrackerCallbacks>();
        // Unity's == treats a destroyed object as null, so this shows that a second instance
        // destroys itself and leaves Instance pointing at the first.
        Assert.True(copy == null);
        Assert.Same(first, SDKTrackerCallbacks.Instance);
    }

    [Fact]
    public void SignInWaitsForAuthorisationAndRetriesARefusal()
    {
        KaopuNativeLib.account = null;
        // With no account, login must send nothing until authorisation.
        Callbacks().Login();
        Frames(1f);
        Assert.Empty(answers);

        HUAWEIPlatformCaller.auth();
        Frames(1f);
        // More than five identical error answers within twenty frames show that a refused login
        // keeps being retried while no SDKNotification goes out.
        Assert.True(answers.Count > 5);
        Assert.All(answers, a => Assert.Equal("reloadGameWithUserInfo {\"error\":\"no account\"}", a));
        Assert.Empty(notes.heard);
    }

    [Fact]
    public void SwitchingAccountRestartsTheGame()
    {
        var callbacks = Callbacks();
        HUAWEIPlatformCaller.auth();
        // A successful login after a switch clears the flag and announces once.
        callbacks.onSwitchAccount();
        GKPlatform.Instance.Login();
        Assert.False(callbacks.isSwitchAccount);
        Assert.Single(Heard("SDKNotification"));

        callbacks.onSwitchAccount();
        // A cancelled login keeps the flag; on the next frame the user ID is reset to 0 and the
        // game restarts, with no second SDKNotification.
        GKPlatform.Instance.LoginCallBack("{\"error\":\"cancelled\"}");
        Assert.True(callbacks.isSwitchAccount);
        AccountProxy.UserID = 42;
        PlayerLoop.RunFrame(0.05f);
        Assert.Equal(0, AccountProxy.UserID);
        Assert.Single(Heard("restart_game"));
        Assert.Single(Heard("SDKNotification"));
    }

    [Fact]
    public void ANewAccountUploadsItsRoleOnceAuthorised()
    {
        AccountProxy.newUser = 1;
        AccountProxy.UserID = 42;
        GKGameVO.kid = 3;
        ServerProxy.Instance.servers = new List<ServerVO> { new ServerVO { kid = 3, kingdomName = "Dawn" } };
        var player = PlayerProxy.Instance;
        player.Name = "Alice";
        player.Level = 9;
        player.Gold = 250;
        player.allianceID = 5;
        AllianceProxy.Instance.alliance = new AllianceVO { tag = "ORC", Name = "Orcs", leaderName = "Bob" };
        // The upload waits for authorisation, so a second of frames adds nothing to the uploads.
        Callbacks().UploadUserAllianceData();
        Frames(1f);
        Assert.Empty(KaopuNativeLib.uploads);

        HUAWEIPlatformCaller.auth();
        Frames(0.5f);
        var upload = KaopuNativeLib.uploads.Single();
        var role = JObject.Parse(upload.Key);
        Assert.Equal(GKHuawei.CREATE_ROLE, upload.Value);
        // roleId is AccountProxy.UserID, gameRoleBalance is Gold, and guildName puts the tag in
        // brackets before the alliance name.
        Assert.Equal(new[] { "3", "Dawn", "42", "Alice", "250", "[ORC]Orcs", "Bob", "1" },
            new[] { "serverID", "serverName", "roleId", "roleName", "gameRoleBalance", "guildName", "guildLeader", "guildLevel" }.Select(k => (string)role[k]));

        KaopuNativeLib.uploads.Clear();
        AccountProxy.newUser = 0;
        // With newUser at 0, the upload is skipped entirely.
        GKPlatform.Instance.UploadUserData();
        Assert.Empty(KaopuNativeLib.uploads);
    }

    [Fact]
    public void LogoutResetsTheAccountOrRestartsAndEventsAreTracked()
    {
        Callbacks();
        AccountProxy.UserID = 42;
        MessageProxy.Instance.messages.Add(new MessageSummaryVO());
        // A plain logout clears the user ID and the messages and restarts the game on the next
        // frame.
        HUAWEIPlatformCaller.logout();
        PlayerLoop.RunFrame(0.05f);
        Assert.Equal(0, AccountProxy.UserID);
        Assert.Empty(MessageProxy.Instance.messages);
        Assert.Single(Heard("restart_game"));

        // With the restart flag set, logout instead clears the flag and sends one SDKNotification
        // rather than a second restart.
        SDKTrackerCallbacks.isRestartGameLogout = true;
        HUAWEIPlatformCaller.logout();
        Frames(0.2f);
        Assert.False(SDKTrackerCallbacks.isRestartGameLogout);
        Assert.Single(Heard("restart_game"));
        Assert.Single(Heard("SDKNotification"));

        AppsFlyer.events.Clear();
        var platform = GKPlatform.Instance.platform;
        platform.ITrackCastleLevel6Event(6, 1200);
        platform.ITrackPurchaseEvent("com.elvaza.rok.0.99", "Consumable", "CNY 6.00", "CNY");
        platform.ITrackTutorialCompletionEvent("1", "tutorial");
        // Each event is recorded as its name followed by the arguments in the order they were
        // passed.
        Assert.Equal(new[] { "af_level_achieved 6 1200", "af_purchase com.elvaza.rok.0.99 Consumable CNY 6.00 CNY", "af_tutorial_completion 1 tutorial" },
            AppsFlyer.events.Select(e => e.Key + " " + string.Join(" ", e.Value)));
    }
}
