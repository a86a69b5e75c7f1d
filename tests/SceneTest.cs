/*
 * Shared base for the scene tests. The constructor clears PlayerLoop, loads the tables, fixes
 * Settings.ServerTime and hooks the Unity log and a Listener mediator; Dispose removes the hooks
 * and closes the connection and any server. Parallel runs are disabled for the assembly because
 * the tests share static state such as PlayerLoop, singletons and the log event. Tests that need
 * the network call StartServer first, which points Settings.ServerPort at the new server, and read
 * requests back with Bodies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GKClient;
using Newtonsoft.Json.Linq;
using SELSAVIO;
using SELSAVIO.MVC;
using Stat_DragonType;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with the tables loaded, records the game's log and the
/// notifications it sends, and may start the game server stand-in.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly List<string> logs = new List<string>();
    protected readonly Listener notes = new Listener();
    protected GameServer server;

    protected SceneTest()
    {
        PlayerLoop.Clear();
        GDSManager.Instance.LoadAll();
        // A fixed server time keeps time-based values identical in every run.
        Settings.ServerTime = 1000;
        Application.logMessageReceived += OnLog;
        Facade.Instance.RegisterMediator(notes);
    }

    public virtual void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        Facade.Instance.RemoveMediator(notes);
        // The connection is closed before the server stops, so no test inherits it.
        NetRTS.Close();
        if (server != null)
            server.Stop();
    }

    private void OnLog(string text, string stack, LogType type)
    {
        logs.Add(text);
    }

    /// <summary>Runs frames of 0.05 s for the given time.</summary>
    protected static void Frames(float seconds)
    {
        // The count is the seconds divided by the 0.05 frame length, rounded, so 1f runs 20 frames
        // and 0.2f runs 4; rounding absorbs float error in the division.
        for (int i = 0; i < Math.Round(seconds / 0.05f); i++)
            PlayerLoop.RunFrame(0.05f);
    }

    protected void StartServer(DragonVO dragon)
    {
        // The server answers DRAGON_INFO with the dragon serialized by JsonFx.
        server = new GameServer(NetProxy.DRAGON_INFO, JsonFx.Json.JsonWriter.Serialize(dragon));
        server.Start();
        Settings.ServerPort = server.Port;
        // Closing NetRTS after the port changes makes the next send connect to this server rather
        // than reuse an earlier connection.
        NetRTS.Close();
    }

    /// <summary>The bodies of the requests the server received with that command.</summary>
    protected List<JObject> Bodies(int cmd)
    {
        // Filtering happens under a lock on the server's request list, which the server fills as
        // requests arrive.
        lock (server.requests)
            return server.requests.Where(r => (int)r["header"]["cmd"] == cmd).Select(r => (JObject)r["body"]).ToList();
    }

    protected List<string> Heard(string name)
    {
        // Only names are returned, so callers can count notifications or test for them but cannot
        // read their payloads.
        return notes.heard.Where(n => n.Name == name).Select(n => n.Name).ToList();
    }

    /// <summary>The open evolve-success view, with the tweens its prefab holds beside its labels.</summary>
    protected static DragonStageSuccess StageSuccessView()
    {
        // Last picks the most recently opened window with that ID, skipping null entries, and the
        // view sits on that window's first child.
        var view = GKFrameManager.Instance.GKFrame.windows.Last(w => w != null && w.ID == "dragon_stage_success")
            .transform.GetChild(0).GetComponent<DragonStageSuccess>();
        view.lblFromStatus.gameObject.AddComponent<TweenScale>();
        view.effectValue1.AddComponent<UILabel>();
        view.effectValue1.AddComponent<TweenPosition>();
        view.effectValue1.AddComponent<TweenAlpha>();
        return view;
    }

    protected static DragonVO NewDragon()
    {
        // The level equals limitLevel at 12, and Roar is locked with a reqLevel of 15; the talents
        // cover one active, one with 30 LeftTime and one locked.
        return new DragonVO
        {
            id = 77, DragonTypeName = "Fire Dragon", level = 12, power = 34567, limitLevel = 12, preLimitLevel = 10,
            nextLimitLevel = 20, stageName = "Young", nextStageName = "Adult", stage_jw_id = 900, upgradeGold = 1200,
            upgradeTime = 3600, love = 3, love_time = 1000, maxLoveValue = 100,
            NextNeedUpgradeItem = new DragonVO.NeedItem { id = 501, name = "Dragon Soul", count = 2 },
            talentVO = new DragonTalentVO { talent_id = 610001, name = "Harvest", desc = "More fruit", ico = "harvest", IsActive = true },
            skills = new List<DragonSkill>
            {
                new DragonSkill { name = "Claw", ico = "claw", effectName = "Attack", Star = 1, starValues = new[] { 0f, 5f, 8f } },
                new DragonSkill { name = "Roar", ico = "roar", effectName = "Defense", IsLock = true, reqLevel = 15, starValues = new[] { 0f, 3f } },
                new DragonSkill { name = "Wing", ico = "wing", effectName = "Speed", Star = 2, starValues = new[] { 0f, 2f, 4f } },
            },
            talents = new List<DragonTalentVO>
            {
                new DragonTalentVO { talent_id = 610001, name = "Harvest", desc = "More fruit" },
                new DragonTalentVO { talent_id = 610002, name = "Gathering", desc = "Faster gathering", LeftTime = 30 },
                new DragonTalentVO { talent_id = 610003, name = "Depot", desc = "Safer depot", isLock = true },
            },
        };
    }
}

/// <summary>
/// A mediator that records the notifications the game sends.
/// </summary>
public class Listener : GKContentMediator
{
    /// <summary>
    /// Notifications are appended in arrival order and never cleared, because each test registers a
    /// new Listener.
    /// </summary>
    public readonly List<INotification> heard = new List<INotification>();

    public Listener() : base("Listener", null)
    {
    }

    public override IDictionary<string, Action<INotification>> ListNotificationInterests()
    {
        var names = new[] { "SDKNotification", "restart_game", "PURCHASE_COMPLETE", "show_iap_view", "update_dragon_status", "dragon_stage_upgrade" };
        // Every listed name maps to heard.Add, so any of these notifications is recorded whole.
        return names.ToDictionary(n => n, n => (Action<INotification>)heard.Add);
    }
}
