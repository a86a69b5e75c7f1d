/*
 * Displays one dragon's property screen: a level and power line, a love gauge, three tabbed pages
 * (upgrade, skill, talent), and a speed bar for a running stage upgrade. The mediator calls
 * SetData, which builds the tabs once and then refreshes the page data, the info labels, a
 * repeating love-label timer and the worker state. UpdateWorker remembers through hasWorker that a
 * stage worker was running, so when it ends the dragon info is requested once. The play methods
 * show a short effect only while the upgrade tab is open, then hand off to DragonProxy.
 */
using System;
using Stat_DragonType;
using SELSAVIO;
using SELSAVIO.MVC;
using GKClient;
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(__RegisterMediator))]
[ContentID("dragon_prop_content")]
[RegisterAttribute(typeof(DragonPropViewMediator))]
public class DragonPropView : GKContent
{
	/// <summary>
	/// Raised by Tab_ToggleSelected with the chosen tab index, both on user clicks and on each
	/// SetData.
	/// </summary>
	public Action<int> selectTabIndex;
	public TabPanel tabPage;

	public UILabel lblLevel;
	public UILabel lblPower;

    public UILabel lblLoveTitle;
    public UILabel lblLoveValue;

	public SimpleWater water;
	public UIPanel waterPanel;

	public DragonUpgradePage upgradePage;
	public DragonSkillPage skillPage;
	public DragonTalentPage talentPage;

    public WorkerSpeedAndCancelBar speedBar;
	public DragonUpgradeInfo info;

	public GameObject effectLevelUp;
    public GameObject effectStageUpgrade;
    public GameObject effectStageUpgrading;

	private DragonVO dragon;
	private int currentTab = -1;

	public void Awake() {
		speedBar.gameObject.SetActive(false);
        lblLoveTitle.text = SELSAVIO.I18N.I18n.T("common.dragon.lovetitle");
	}

	
	/// <summary>
	/// Must run before the tabs or timers are useful, because every page and label reads the stored
	/// dragon.
	/// </summary>
	public void SetData(DragonVO dragon, int tab)
	{
		this.dragon = dragon;
		// Cleared so that only a worker seen since this refresh can trigger the finish-time
		// refresh in UpdateWorker.
		hasWorker = false;
        InitTabPages();
		tabPage.OpenPageAt(tab);
        // Called directly so the opened page receives the current dragon and selectTabIndex
        // listeners hear the tab.
        Tab_ToggleSelected(tab, string.Empty);
		ShowDragonInfo();
        UpdateWorker();
        
	}

    /// <summary>
    /// Guards InitTabPages, so repeated SetData calls never add the three pages or subscribe the
    /// toggle handler twice.
    /// </summary>
    private bool initTabPage = false;
    private void InitTabPages()
    {
        if (!initTabPage)
        {
            tabPage.AddPage("upgrade", SELSAVIO.I18N.I18n.T("common.upgrade"), upgradePage.gameObject);
            tabPage.AddPage("skill", SELSAVIO.I18N.I18n.T("common.skills"), skillPage.gameObject);
            tabPage.AddPage("talent", SELSAVIO.I18N.I18n.T("common.talent"), talentPage.gameObject);
            tabPage.tab.setColorButtonColor(0);
            tabPage.DrawLayout();
            tabPage.tab.ToggleSelected += Tab_ToggleSelected;
            initTabPage = true;
        }
    }

	/// <summary>
	/// Indexes are compared with DRAGON_PROP values, so tab order must match that enum; an index
	/// matching none still raises selectTabIndex.
	/// </summary>
	private void Tab_ToggleSelected(int index, string id="")
	{
		switch (index) {
		case (int)DRAGON_PROP.UPGRADE:
			upgradePage.SetData(dragon);
			break;
		case (int)DRAGON_PROP.SKILL:
			skillPage.SetData(dragon);
			break;
		case (int)DRAGON_PROP.TALENT:
			talentPage.SetData(dragon);
			break;
		} 
		if (selectTabIndex != null) {
			selectTabIndex(index);
		}


	}

	private void ShowDragonInfo()
	{
		// The love ratio is scaled to at most 0.76 of the water height, e.g. love 50 of 100 gives
		// 0.5 * 0.76 = 0.38.
		water.SetHeight((dragon.loveValue*1f / dragon.maxLoveValue)*0.76f , false , false);
		lblPower.text = SELSAVIO.I18N.I18n.T("common.lv") + ExtraMethods.FormatWithComma(dragon.level) + 
			" " + SELSAVIO.I18N.I18n.T("common.power") + ": " + ExtraMethods.FormatWithComma(dragon.power);
        // Cancelled before restarting so that repeated SetData calls leave a single one-second
        // timer.
        if (IsInvoking("updatetime")) 
        {
            CancelInvoke("updatetime");
        }
        InvokeRepeating("updatetime", 0, 1f);
	}

    /// <summary>
    /// Repeats every second while love is above zero; at zero or below it writes "0/max" and stops
    /// itself.
    /// </summary>
    private void updatetime()
    {
        bool hasLove = false;
        if (dragon.loveValue > 0)
        {
            lblLoveValue.text = dragon.loveValue + "/" + dragon.maxLoveValue;
            hasLove = true;

        }
        else
        {
            lblLoveValue.text = "0/" + dragon.maxLoveValue;
        }
        if (!hasLove)
        {
            CancelInvoke("updatetime");
        }
    }

    /// <summary>
    /// Keeps the depth material and the water material one queue above their panels' starting
    /// queues each frame, so they draw over those panels.
    /// </summary>
    public void Update()
    {
        depth.renderQueue = dragonPanel.startingRenderQueue + 1;
        if (water.myMaterial.renderQueue != waterPanel.startingRenderQueue + 1)
        {
            water.myMaterial.renderQueue = waterPanel.startingRenderQueue + 1;
        } 
    }

    public UIPanel dragonPanel;
    public DepthAdjust depth; 

    private bool hasWorker = false;

	/// <summary>
	/// Looks up the DRAGON_STAGE worker whose id matches the dragon's stage_jw_id; only one with
	/// time left counts as running.
	/// </summary>
	public void UpdateWorker()
	{
        var dragonStageWorkers = CityProxy.Instance.GetWorkers(WorkerType.DRAGON_STAGE);
        var dragonUpgradeWorker = dragonStageWorkers.Find(w => { return w.id == dragon.stage_jw_id; });
        
        if (dragonUpgradeWorker != null && dragonUpgradeWorker.Lefttime > 0)
        {
            hasWorker = true;
            speedBar.gameObject.SetActive(true);
            speedBar.UpdateWorker(dragonUpgradeWorker, window,false);
            // The upgrading effect stays hidden while the skill dialog is open; the mediator calls
            // this again when that dialog closes.
            if (!GKFrameManager.Instance.GKFrame.HasWindow("dragon_upgrade_skill_dialog"))
            {
                effectStageUpgrading.SetActive(true);
            }
        }
        else
        {
            speedBar.gameObject.SetActive(false);

            // A worker that was running and has now finished triggers one dragon info request, and
            // the flag is cleared so it is not repeated.
            if (hasWorker)
            {
                hasWorker = false;
                DragonProxy.Instance.GetDragonInfo();
            }

            effectStageUpgrading.SetActive(false);
        }
	}

    public void hideEffectStageUpgrading() {
        effectStageUpgrading.SetActive(false);
    }

    /// <summary>
    /// On the upgrade tab the level effect shows for one second before the level dialog opens; on
    /// any other tab the dialog opens at once.
    /// </summary>
    public void playEffectLevelUpgrade() {
        if (tabPage.CurrentPageIndex == (int)DRAGON_PROP.UPGRADE)
        {
            effectLevelUp.SetActive(true);
            Invoke("hideEffectLevelUpgrade", 1);
        }
        else 
        {
            DragonProxy.Instance.OpenDragonUpgradeLevel(DragonProxy.Instance.Dragon);
        }
    }

    void hideEffectLevelUpgrade() {
        effectLevelUp.SetActive(false);
        DragonProxy.Instance.OpenDragonUpgradeLevel(DragonProxy.Instance.Dragon);
    }
   
    /// <summary>
    /// A gold cost above zero on the upgrade tab plays the stage effect and delays UpgradeDragon by
    /// one second; a cost of zero or another tab upgrades at once.
    /// </summary>
    public void playEffectStageUpgrade(DragonVO dragon,int gold) {
        if (tabPage.CurrentPageIndex == (int)DRAGON_PROP.UPGRADE)
        {
            if (gold > 0)
            {
                effectStageUpgrade.SetActive(true);
                StartCoroutine(hideEffectStageUpgrade(dragon, gold));

            }
            else {
                DragonProxy.Instance.UpgradeDragon(dragon, gold);

            }
        }
        else
        {
            DragonProxy.Instance.UpgradeDragon(dragon, gold);

        }
        
    }
     
    /// <summary>
    /// Waits one second so the effect can play before the upgrade request is sent.
    /// </summary>
    System.Collections.IEnumerator  hideEffectStageUpgrade(DragonVO dragon, int gold) {
        yield return new WaitForSeconds(1f);
        effectStageUpgrade.SetActive(false);
        DragonProxy.Instance.UpgradeDragon(dragon, gold);
    }
}
