/*
 * Singleton that keeps one shared DragonVO and talks to the game server for it. Each upgrade,
 * confirm or talent action goes through SendAction, whose reply is ignored except to trigger
 * GetDragonInfo. That reply refreshes Dragon and notifies the views, and the Open methods show
 * dialogs that carry a dragon as their data.
 */
using System.Collections.Generic;
using System.Reflection;
using GKClient;
using JsonFx.Json;
using SELSAVIO;
using SELSAVIO.MVC;

/// <summary>
/// The player's dragon and its requests to the game server. Each action's reply asks for the dragon
/// again; the dragon's reply refreshes Dragon and sends "update_dragon_status".
/// </summary>
public class DragonProxy
{
    private static DragonProxy instance;

    public DragonVO Dragon;

    public static DragonProxy Instance
    {
        get { return instance ?? (instance = new DragonProxy()); }
    }

    public void GetDragonInfo()
    {
        NetProxy.Instance.Send(NetProxy.DRAGON_INFO, new Dictionary<string, object>(), OnDragonInfo);
    }

    private void OnDragonInfo(Dictionary<string, object> body)
    {
        // Converts the loosely typed reply node into a typed DragonVO by writing it back to JSON
        // and reading it again.
        var dragon = JsonReader.Deserialize<DragonVO>(JsonWriter.Serialize(body["dragon"]));
        // Only public instance fields are copied, so computed members such as loveValue follow the
        // new values on their own.
        if (Dragon == null)
            Dragon = dragon;
        else
        {
            // The open views hold this object, so it is refreshed in place.
            foreach (var field in typeof(DragonVO).GetFields(BindingFlags.Public | BindingFlags.Instance))
                field.SetValue(Dragon, field.GetValue(dragon));
        }
        // Sent both on the first load and on every refresh.
        Facade.Instance.SendNotification(new DefaultNotication("update_dragon_status"));
    }

    private void SendAction(DRAGON_ACTION action, Dictionary<string, object> body)
    {
        // Writes the action code into the caller's dictionary, next to that action's own
        // arguments.
        body["action"] = (int)action;
        NetProxy.Instance.Send(NetProxy.DRAGON_ACTION, body, reply => GetDragonInfo());
    }

    public void UpgradeDragon(DragonVO dragon, int gold)
    {
        SendAction(DRAGON_ACTION.UPGRADE_STAGE, new Dictionary<string, object> { { "dragon_id", dragon.id }, { "gold", gold } });
    }

    public void ConfirmUpgrade(long dragonId)
    {
        SendAction(DRAGON_ACTION.UPGRADE_STAGE_CONFIRM, new Dictionary<string, object> { { "dragon_id", dragonId } });
    }

    public void UseDragonTalent(int talentId, long dragonId, int gold)
    {
        SendAction(DRAGON_ACTION.APPLY_TALENT, new Dictionary<string, object> { { "talent_id", talentId }, { "dragon_id", dragonId }, { "gold", gold } });
    }

    public void OpenDragonUpgradeConfirm(DragonVO dragon)
    {
        GKFrameManager.Instance.Show("dragon_stage_success", "dragon_stage_success", dragon, "smalldetailwindow");
    }

    public void OpenDragonUpgradeLevel(DragonVO dragon)
    {
        GKFrameManager.Instance.Show("dragon_upgrade_level_dialog", "dragon_upgrade_level", dragon, "smalldetailwindow");
    }
}
