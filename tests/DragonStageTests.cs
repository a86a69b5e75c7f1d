/*
 * Exercises the dragon evolve window and the stage success view: their labels and requirement
 * icons, the instant and plain evolve paths, and the confirm request sent when the success view is
 * dismissed. The constructor gives the player two of item 501 and 5000 gold. OpenEvolve first
 * opens the property panel and keeps it in panel, because the instant path plays its effect there.
 * It then opens the evolve window with the dragon as its data and runs one frame. Requests that
 * reach the server are read back through Bodies.
 */
using System.Collections.Generic;
using System.Linq;
using GKClient;
using SELSAVIO;
using UnityEngine;
using Xunit;

public class DragonStageTests : SceneTest
{
    private readonly DragonVO dragon = NewDragon();
    /// <summary>
    /// Set by OpenEvolve; facts that open only the success view leave it null.
    /// </summary>
    private DragonPropView panel;

    public DragonStageTests()
    {
        StartServer(NewDragon());
        // Two of item 501 pass the soul check; one does not, as the requirement fact shows.
        ItemProxy.Instance.playerItems[501] = 2;
        // 5000 gold covers the 1,200 instant cost; the short-of-gold fact lowers it to 100.
        PlayerProxy.Instance.Gold = 5000;
        new GameObject("UI Root").AddComponent<UICamera>();
    }

    private DragonStageView OpenEvolve()
    {
        var data = new Dictionary<string, object> { { "dragon", dragon }, { "type", DRAGON_PROP.UPGRADE } };
        panel = GKFrameManager.Instance.Show("dragon_prop", "dragon_prop_content", data, "fullwindow")
            .transform.GetChild(0).GetComponent<DragonPropView>();
        var window = GKFrameManager.Instance.Show("dragon_stage", "dragon_stage_view", dragon, "smalldetailwindow");
        PlayerLoop.RunFrame(0.05f);
        return window.transform.GetChild(0).GetComponent<DragonStageView>();
    }

    [Fact]
    public void InstantEvolveUpgradesAfterThePanelsEffect()
    {
        var view = OpenEvolve();
        Assert.Equal("Evolve Fire Dragon", view.window.title);
        Assert.Equal("Fire Dragon: Lv.12", view.lblLevelTitle.text);
        Assert.Equal(new[] { "gou", "gou" }, new[] { view.levelIco.spriteName, view.soulIco.spriteName });
        Assert.Equal("Dragon Soul: 2", view.lblSoulTitle.text);
        Assert.Equal("harvest", view.effectIco.mainTexture.name);
        // The instant cost label shows the same 1200 that is later sent as gold.
        Assert.Equal("1,200", view.lblInstantUpgradeCount.text);
        Assert.Equal("01:00:00", view.lblUpgradeTime.text);
        Assert.True(view.btnUpgrade.isEnabled && view.btnInstantUpgrade.isEnabled);
        UICamera.Notify(view.gameObject, "ShowTooltip", null);
        Assert.Equal("More fruit", UIItemTip.current.lblContent.text);

        // The instant path closes the window and plays the panel's stage upgrade effect. The
        // DRAGON_ACTION request goes out only when that effect ends, about a second later, with
        // action 11, dragon 77 and 1200 gold.
        view.OnClickInstant();
        Assert.True(view == null);
        Assert.True(panel.effectStageUpgrade.activeSelf);
        Assert.Empty(Bodies(NetProxy.DRAGON_ACTION));
        Frames(1.05f);
        Assert.False(panel.effectStageUpgrade.activeSelf);
        var upgrade = Bodies(NetProxy.DRAGON_ACTION).Single();
        Assert.Equal(new[] { 11, 77, 1200 }, new[] { (int)upgrade["action"], (int)upgrade["dragon_id"], (int)upgrade["gold"] });
    }

    [Fact]
    public void ShortOfGoldOpensThePaymentDialogInstead()
    {
        // With 100 gold, below the 1,200 cost, the instant path opens the payment dialog instead.
        PlayerProxy.Instance.Gold = 100;
        var view = OpenEvolve();
        panel.effectStageUpgrading.SetActive(true);
        view.OnClickInstant();
        Assert.True(view == null);
        Assert.True(GKFrameManager.Instance.GKFrame.HasWindow("paymentDialog"));
        // The upgrading effect is switched off, and no action is sent even after the effect time
        // has passed.
        Assert.False(panel.effectStageUpgrading.activeSelf);
        Frames(1.05f);
        Assert.Empty(Bodies(NetProxy.DRAGON_ACTION));
    }

    [Fact]
    public void PlainEvolveSendsGoldZeroAtOnce()
    {
        // The plain path sends its request right away, with gold 0.
        OpenEvolve().OnClickUpgrade();
        Assert.Equal(0, (int)Bodies(NetProxy.DRAGON_ACTION).Single()["gold"]);
    }

    [Fact]
    public void AMissingRequirementDisablesBothButtons()
    {
        // One soul item fails the soul check, which changes that icon; a failed check on either
        // side disables both buttons.
        ItemProxy.Instance.playerItems[501] = 1;
        var view = OpenEvolve();
        Assert.Equal(new[] { "gou", "cha" }, new[] { view.levelIco.spriteName, view.soulIco.spriteName });
        Assert.False(view.btnUpgrade.isEnabled || view.btnInstantUpgrade.isEnabled);
        // Level 11 fails the level check while three items pass the soul check; SetData recomputes
        // both icons.
        dragon.level = 11;
        ItemProxy.Instance.playerItems[501] = 3;
        view.SetData(dragon);
        Assert.Equal(new[] { "cha", "gou" }, new[] { view.levelIco.spriteName, view.soulIco.spriteName });
        Assert.False(view.btnUpgrade.isEnabled || view.btnInstantUpgrade.isEnabled);
    }

    [Fact]
    public void EvolveSuccessPlaysItsEffectsAndConfirms()
    {
        // OpenDragonUpgradeConfirm brings up the success view; its effects are switched off so
        // their timed start can be watched.
        DragonProxy.Instance.OpenDragonUpgradeConfirm(dragon);
        var view = StageSuccessView();
        view.effectArrow.enabled = view.effectArrow1.enabled = false;
        view.effectValue1.SetActive(false);
        view.effectIcon.SetActive(false);
        PlayerLoop.RunFrame(0.05f);
        // Below max level the view shows the next stage and a level cap rising from 12 to 20.
        Assert.Equal(new[] { "Stage: Young", "Adult", "Level cap: 12", "20" },
            new[] { view.lblFromStatus.text, view.lblToStatus.text, view.lblFromLevel.text, view.lblToLevel.text });
        Assert.True(view.effectTitle.gameObject.activeSelf && view.effectBack.activeSelf);
        // Counting from the first frame, the effects come in order: the first arrow by 0.4 s, then
        // the second arrow with the "+2" value by 0.6 s. By 1.1 s the title gives way to the icon,
        // and by 2.6 s the icon and backing are gone.
        Frames(0.4f);
        Assert.True(view.effectArrow.enabled);
        Assert.False(view.effectArrow1.enabled || view.effectValue1.activeSelf || view.effectIcon.activeSelf);
        Frames(0.2f);
        Assert.True(view.effectArrow1.enabled && view.effectValue1.activeSelf);
        Assert.Equal("+2", view.effectValue1.GetComponent<UILabel>().text);
        Frames(0.5f);
        Assert.False(view.effectTitle.gameObject.activeSelf);
        Assert.True(view.effectIcon.activeSelf && view.effectBack.activeSelf);
        Frames(1.5f);
        Assert.False(view.effectIcon.activeSelf || view.effectBack.activeSelf);

        // An active talent is marked Active in the tooltip.
        UICamera.Notify(view.gameObject, "ShowTooltip", null);
        Assert.Equal("[66FF71]Active[-]\nMore fruit", UIItemTip.current.lblContent.text);
        // OK closes the view and sends DRAGON_ACTION action 13 for dragon 77.
        view.OnClickOK();
        Assert.True(view == null);
        var confirm = Bodies(NetProxy.DRAGON_ACTION).Single();
        Assert.Equal(new[] { 13, 77 }, new[] { (int)confirm["action"], (int)confirm["dragon_id"] });
    }

    [Fact]
    public void EvolveSuccessAtMaxLevelAndItsCloseControlConfirmToo()
    {
        // At max level the target labels read "Final stage" and "Max", and a cooling-down talent
        // is shown as such.
        dragon.hasMaxLevel = true;
        dragon.talentVO.IsActive = false;
        dragon.talentVO.IsCoolDown = true;
        DragonProxy.Instance.OpenDragonUpgradeConfirm(dragon);
        var view = StageSuccessView();
        PlayerLoop.RunFrame(0.05f);
        Assert.Equal(new[] { "Final stage", "Max" }, new[] { view.lblToStatus.text, view.lblToLevel.text });
        UICamera.Notify(view.gameObject, "ShowTooltip", null);
        Assert.Equal("[66FF71]Cooling down[-]\nMore fruit", UIItemTip.current.lblContent.text);

        // The window's close control confirms just as OK does, with action 13.
        view.window.OnClickClose();
        Assert.True(view == null);
        Assert.Equal(13, (int)Bodies(NetProxy.DRAGON_ACTION).Single()["action"]);
    }
}
