/*
 * Drives the dragon property panel through the GKFrameManager window flow and checks its labels,
 * tabs, timers, notification handling and server requests. Before each fact the constructor seeds
 * shared state: a love time of 1, no workers, the panel's dragon in DragonProxy, the non-Arabic
 * layout, and a server started with a fresh dragon. Open shows the panel window and fills in the
 * child objects the prefab would carry. It then switches the effects off and runs one frame so the
 * panel's start-up code has run before any assertion. Facts push clicks through UICamera.Notify
 * and notifications through the Facade, and read the server's requests back with Bodies.
 */
using System.Collections.Generic;
using System.Linq;
using GKClient;
using SELSAVIO;
using SELSAVIO.MVC;
using UnityEngine;
using Xunit;

public class DragonPanelTests : SceneTest
{
    /// <summary>
    /// The panel's dragon, a separate instance from the one handed to StartServer.
    /// </summary>
    private readonly DragonVO dragon = NewDragon();

    public DragonPanelTests()
    {
        // A love time of 1 makes the love value fall by one each second, which the 3/100, 2/100
        // and 0/100 readings below track.
        GDSManager.Instance.gameconfigGDS[GameConfigGDS.DRAGON_LOVE_TIME] = "1";
        CityProxy.Instance.workers.Clear();
        DragonProxy.Instance.Dragon = dragon;
        SELSAVIO.APP_VERSION.AppVersion.IS_ARABIC_VERSION = false;
        StartServer(NewDragon());
    }

    /// <summary>Opens the panel as the game does; the talent items, a row's stars and its button's
    /// handler are filled as the prefab would.</summary>
    private DragonPropView Open(DRAGON_PROP tab)
    {
        var data = new Dictionary<string, object> { { "dragon", dragon }, { "type", tab } };
        var window = GKFrameManager.Instance.Show("dragon_prop", "dragon_prop_content", data, "fullwindow");
        var view = window.transform.GetChild(0).GetComponent<DragonPropView>();
        // Three talent items are created, matching the three-entry selection checks in the talent
        // fact.
        view.talentPage.itemList = new List<DragonTalentItem>();
        for (int i = 0; i < 3; i++)
        {
            var item = new GameObject("talent" + i).AddComponent<DragonTalentItem>();
            item.transform.parent = view.talentPage.transform;
            view.talentPage.itemList.Add(item);
        }
        var template = view.skillPage.itemTemplate;
        // Hooking OnClickUpgrade on the row template is what lets a click on a skill row's upgrade
        // button open the skill dialog.
        EventDelegate.Add(template.btnUpgrade.onClick, template.OnClickUpgrade);
        template.stars = Enumerable.Range(0, 2).Select(i =>
        {
            var star = new GameObject("star" + i).AddComponent<UISprite>();
            star.transform.parent = template.transform;
            return star;
        }).ToArray();
        // The effects start off so each fact can see them switch on.
        view.effectLevelUp.SetActive(false);
        view.effectStageUpgrade.SetActive(false);
        view.effectStageUpgrading.SetActive(false);
        // One 0.05 s frame lets the panel finish opening before the caller reads it.
        PlayerLoop.RunFrame(0.05f);
        return view;
    }

    [Fact]
    public void PanelOpensOnItsTabWithLoveAndWorker()
    {
        // The bar reads 00:00:03, the time left before this worker's endTime.
        CityProxy.Instance.workers.Add(new WorkerVO { id = 900, type = WorkerType.DRAGON_STAGE, endTime = 1003 });
        // A pending stage confirmation turns the upgrading effect on and brings up the stage
        // success view.
        dragon.IsStagingNeedConfirm = true;
        var view = Open(DRAGON_PROP.UPGRADE);

        Assert.Equal("Fire Dragon", view.window.title);
        Assert.Equal("hnavigation", view.window.paper);
        Assert.Equal(3, view.tabPage.tab.buttons.Count);
        Assert.Equal("Lv.12", view.upgradePage.lblLevel.text);
        Assert.Equal("Lv.12 Power: 34,567", view.lblPower.text);
        Assert.Equal("Love", view.lblLoveTitle.text);
        // The water level is the love fraction scaled by 0.76: 3/100 gives 0.03 times 0.76 =
        // 0.0228, checked to four places.
        Assert.Equal(0.03f * 0.76f, view.water.level, 4);
        Assert.Equal("3/100", view.lblLoveValue.text);
        Assert.True(view.speedBar.gameObject.activeSelf);
        Assert.Equal("00:00:03", view.speedBar.lblTime.text);
        Assert.True(view.effectStageUpgrading.activeSelf);
        var success = StageSuccessView();

        // After a little over a second, the love value and the worker countdown have each dropped
        // by one.
        Frames(1.05f);
        Assert.Equal("Stage: Young", success.lblFromStatus.text);
        Assert.Equal("2/100", view.lblLoveValue.text);
        Assert.Equal("00:00:02", view.speedBar.lblTime.text);
        Frames(3f);
        Assert.Equal("0/100", view.lblLoveValue.text);
        // Once love reaches 0 and the worker time has run out, the repeating updatetime calls on
        // the view and on its speed bar have stopped.
        Assert.False(view.IsInvoking("updatetime"));
        Assert.Equal("00:00:00", view.speedBar.lblTime.text);
        Assert.False(view.speedBar.IsInvoking("updatetime"));
    }

    [Fact]
    public void AFinishedWorkerAsksForTheDragonOnce()
    {
        // This worker ends two seconds sooner than the one above, so the upgrading effect stays
        // off and the timer runs out during Frames(2f).
        CityProxy.Instance.workers.Add(new WorkerVO { id = 900, type = WorkerType.DRAGON_STAGE, endTime = 1002 });
        GKFrameManager.Instance.Show("dragon_upgrade_skill_dialog", "dragon_upgrade_skill", null, "smalldetailwindow");
        var view = Open(DRAGON_PROP.UPGRADE);
        Assert.False(view.effectStageUpgrading.activeSelf);

        Frames(2f);
        // Payment and other windows are opened and closed after the finish; the count below shows
        // the dragon info request is still sent only once.
        GKFrameManager.Instance.Show("paymentDialog", "payment_content", null, "fullwindow").CloseWindow();
        GKFrameManager.Instance.Show("other", "other", null, "fullwindow").CloseWindow();
        GKFrameManager.Instance.Show("paymentDialog", "payment_content", null, "fullwindow").CloseWindow();

        // The finished worker hides the speed bar.
        Assert.False(view.speedBar.gameObject.activeSelf);
        Assert.Single(Bodies(NetProxy.DRAGON_INFO));
    }

    [Fact]
    public void PanelFollowsItsNotificationsUntilClosed()
    {
        var view = Open(DRAGON_PROP.UPGRADE);
        // Clicking the second tab button moves the tab page to index 1.
        UICamera.Notify(view.tabPage.tab.buttons[1], "OnClick", null);
        Assert.Equal(1, view.tabPage.CurrentPageIndex);
        // After a skill is dropped, update_dragon_status rebuilds the skill list with two rows,
        // while the tab count stays 3.
        dragon.skills.RemoveAt(2);
        Facade.Instance.SendNotification(new DefaultNotication("update_dragon_status"));
        Assert.Equal(2, view.skillPage.listView.items.Count);
        Assert.Equal(3, view.tabPage.tab.buttons.Count);

        // Away from the upgrade tab, open_dragon_upgradelevel opens the level dialog at once.
        Facade.Instance.SendNotification(new DefaultNotication("open_dragon_upgradelevel"));
        Assert.True(GKFrameManager.Instance.GKFrame.HasWindow("dragon_upgrade_level_dialog"));
        GKFrameManager.Instance.GKFrame.windows.Last().CloseWindow();

        UICamera.Notify(view.tabPage.tab.buttons[0], "OnClick", null);
        // On the upgrade tab the same notification first plays the level-up effect and opens the
        // dialog only about a second later, when the effect switches off.
        Facade.Instance.SendNotification(new DefaultNotication("open_dragon_upgradelevel"));
        Assert.True(view.effectLevelUp.activeSelf);
        Assert.False(GKFrameManager.Instance.GKFrame.HasWindow("dragon_upgrade_level_dialog"));
        Frames(1.05f);
        Assert.False(view.effectLevelUp.activeSelf);
        Assert.True(GKFrameManager.Instance.GKFrame.HasWindow("dragon_upgrade_level_dialog"));

        view.effectStageUpgrading.SetActive(true);
        // show_iap_view switches the stage upgrading effect off, and the next notification hides
        // the upgrade button's effect.
        Facade.Instance.SendNotification(new DefaultNotication("show_iap_view"));
        Assert.False(view.effectStageUpgrading.activeSelf);
        Facade.Instance.SendNotification(new DefaultNotication("hide_dragon_upgrade_buttoneffect"));
        Assert.False(view.upgradePage.effectUpgradeButton.activeSelf);

        // Once the window is closed the panel no longer answers the notification, so only the
        // dialog opened earlier remains.
        view.window.OnClickClose();
        Facade.Instance.SendNotification(new DefaultNotication("open_dragon_upgradelevel"));
        Frames(1.05f);
        Assert.Single(GKFrameManager.Instance.GKFrame.windows, w => w != null && w.ID == "dragon_upgrade_level_dialog");
    }

    [Fact]
    public void SkillTabListsReusedRowsAndOpensTheUpgradeDialog()
    {
        new GameObject("UI Root").AddComponent<UICamera>();
        var view = Open(DRAGON_PROP.SKILL);
        var rows = view.skillPage.listView.items.Cast<DragonSkillItem>().ToList();
        // Rows follow the dragon's skill order.
        Assert.Equal(new[] { "Claw", "Roar", "Wing" }, rows.Select(r => r.lblSkillName.text));
        // The first skill shows one lit star and one shadow star out of the template's two.
        Assert.Equal(new[] { "dragonskill_star", "dragonskill_star_shadow" }, rows[0].stars.Select(s => s.spriteName));
        // The second skill is still locked: its icon is grey and its label gives the unlock level.
        Assert.Equal(Color.gray, rows[1].skillIco.color);
        Assert.Equal("Unlocks at dragon level 15", rows[1].lblUnLockDesc.text);
        Assert.False(rows[2].btnUpgrade.gameObject.activeSelf);

        // A refresh reuses the same row objects but lists them in reverse order.
        Facade.Instance.SendNotification(new DefaultNotication("update_dragon_status"));
        Assert.Equal(rows.AsEnumerable().Reverse(), view.skillPage.listView.items.Cast<DragonSkillItem>());

        rows = view.skillPage.listView.items.Cast<DragonSkillItem>().ToList();
        // Upgrading the middle row opens the skill dialog in the small detail style, with that
        // skill and the dragon as its data.
        UICamera.Notify(rows[1].btnUpgrade.gameObject, "OnClick", null);
        var window = GKFrameManager.Instance.GKFrame.windows.Single(w => w != null && w.ID == "dragon_upgrade_skill_dialog");
        var data = (Dictionary<string, object>)window.data;
        Assert.Same(dragon.skills[1], data["skill"]);
        Assert.Same(dragon, data["dragon"]);
        Assert.Equal("smalldetailwindow", window.style);

        // The tooltip lists the current rank and the next one; for the last skill, which has no
        // next rank, it ends with Max.
        UICamera.Notify(rows[0].gameObject, "ShowTooltip", null);
        Assert.Equal("Attack\nThis rank: +5%\nNext rank: +8%", UIItemTip.current.lblContent.text);
        UICamera.Notify(rows[2].gameObject, "ShowTooltip", null);
        Assert.Equal("Speed\nThis rank: +4%\nMax", UIItemTip.current.lblContent.text);
    }

    [Fact]
    public void TalentTabSelectsAndUsesTalents()
    {
        var view = Open(DRAGON_PROP.TALENT);
        var items = view.talentPage.itemList;
        // The first talent starts selected and usable, and the third shows a lock icon.
        Assert.Equal(new[] { true, false, false }, items.Select(i => i.icoSelect.gameObject.activeSelf));
        Assert.True(view.talentPage.btnUpgrade.isEnabled);
        Assert.Equal("[FFF843]Harvest[-]: More fruit", view.talentPage.lblDesc.text);
        Assert.True(items[2].item.lockIco.activeSelf);

        // Selecting the second talent moves the highlight and disables the upgrade button, and the
        // selection survives an update_dragon_status refresh.
        UICamera.Notify(items[1].gameObject, "OnClickItem", null);
        Assert.Equal(new[] { false, true, false }, items.Select(i => i.icoSelect.gameObject.activeSelf));
        Assert.False(view.talentPage.btnUpgrade.isEnabled);
        Facade.Instance.SendNotification(new DefaultNotication("update_dragon_status"));
        Assert.True(items[1].icoSelect.gameObject.activeSelf);
        UICamera.Notify(items[2].gameObject, "OnClickItem", null);
        Assert.False(view.talentPage.btnUpgrade.isEnabled);

        UICamera.Notify(items[0].gameObject, "OnClickItem", null);
        // Requests and notifications are cleared first so the counts below cover only this click.
        server.requests.Clear();
        notes.heard.Clear();
        // Using the selected talent sends one DRAGON_ACTION with action 12, its talent id and
        // dragon id 77. It then sends one DRAGON_INFO request and posts one update_dragon_status
        // notification.
        view.talentPage.OnClickUpgrade();
        var use = Bodies(NetProxy.DRAGON_ACTION).Single();
        Assert.Equal(12, (int)use["action"]);
        Assert.Equal(610001, (int)use["talent_id"]);
        Assert.Equal(77, (int)use["dragon_id"]);
        Assert.Single(Bodies(NetProxy.DRAGON_INFO));
        Assert.Single(Heard("update_dragon_status"));

        // With the Arabic flag set, reselecting a talent puts the name and the text on separate
        // lines, each reversed, and keeps the colour tags at the ends; the label's own RTL
        // conversion is off.
        SELSAVIO.APP_VERSION.AppVersion.IS_ARABIC_VERSION = true;
        UICamera.Notify(items[0].gameObject, "OnClickItem", null);
        Assert.False(view.talentPage.lblDesc.rtlConvert);
        Assert.Equal("[FFF843] :tsevraH[-]\ntiurf eroM", view.talentPage.lblDesc.text);
    }
}
