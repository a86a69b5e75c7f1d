/*
 * Connects DragonPropView to the notification system. OnCreate reads the dragon and starting tab
 * from a dictionary, fills the view and may open the staging confirm dialog. The tab index
 * reported by the view is kept, so a later "update_dragon_status" notification reopens the same
 * tab. The other notifications are routed to the view's effect and worker methods, and each
 * handler returns early when the view is gone.
 */
using SELSAVIO;
using SELSAVIO.MVC;
using GKClient;
using System.Collections.Generic;
using Stat_DragonType;

public class DragonPropViewMediator : GKContentMediator
{
	public new  const string NAME = "DragonPropViewMediator";

	private DragonVO dragon;
	/// <summary>
	/// The last tab reported by the view; UpdateData passes it back to SetData.
	/// </summary>
	private int tab;

	public DragonPropViewMediator(object viewComponent) 
        : base(NAME, viewComponent)
	{

	}

	public DragonPropView View
	{
		get { return ViewComponent as DragonPropView; }
	}

	public override void OnRegister()
	{
		base.OnRegister();
		// Subscribed on register and removed in OnRemove, so a removed mediator gets no more tab
		// callbacks.
		View.selectTabIndex += SelectTabIndex;
	}
	
	public override void OnRemove()
	{
		View.selectTabIndex -= SelectTabIndex;
		base.OnRemove();
	}

	protected override void OnCreate(object data)
	{
		// The data must be a dictionary with "dragon" holding a DragonVO and "type" holding a
		// DRAGON_PROP; a missing key throws.
		var dic = data as Dictionary<string,object>;
		dragon = dic["dragon"] as DragonVO;
		DRAGON_PROP type = (DRAGON_PROP)dic["type"];
		View.SetData(dragon, (int)type);
        Utils.setHNavigationWindowPaper(View.window);
        PopStaging();
		
	}

	/// <summary>
	/// Sets the title to the dragon type name whatever tab was chosen.
	/// </summary>
	private void SelectTabIndex(int type)
	{
		tab = type;

		SetTitle(dragon.DragonTypeName);
		
	}

    /// <summary>
    /// Runs on create and on every status update, so the confirm dialog reappears while the dragon
    /// still needs staging confirmed.
    /// </summary>
    private void PopStaging() {
        if (dragon.IsStagingNeedConfirm)
        {
            DragonProxy.Instance.OpenDragonUpgradeConfirm(dragon);
        }
    }

	public override IDictionary<string, System.Action<INotification>> ListNotificationInterests()
	{
		var interests = new Dictionary<string, System.Action<INotification>>();
		interests.Add("update_dragon_status", UpdateData);
        interests.Add("open_dragon_upgradelevel", OpenDragonUpgradeLevel);
        interests.Add("dragon_stage_upgrade", OpenDragonUpgradeStage);
        interests.Add("hide_dragon_upgrade_buttoneffect", hideDragonUpgradeButton);
        interests.Add("hide_dragon_stagetupgrading_effect",   hideDragonStageUpgradingEffect);
        // The purchase view hides the stage-upgrading effect as well.
        interests.Add("show_iap_view",   hideDragonStageUpgradingEffect);
        interests.Add("CloseWindowNotication", updateDragonStageUpgradingEffect);
		return interests;
	}

	private void UpdateData(INotification noti)
	{
        if (View == null)
        {
            return;
        }
		View.SetData(dragon , tab);
        PopStaging();
	}

    private void OpenDragonUpgradeLevel(INotification noti)
    {
        if (View == null)
        {
            return;
        }
        View.playEffectLevelUpgrade();
    }

    private void OpenDragonUpgradeStage(INotification noti)
    {
        if (View == null)
        {
            return;
        }
        DragonUpgradeNotication n = (DragonUpgradeNotication)noti;
        View.playEffectStageUpgrade(n.dragon, n.gold);
    }

    private void hideDragonUpgradeButton(INotification noti) {
        if (View == null)
        {
            return;
        }
        View.upgradePage.hideEffectUpgradeButton();
    }

    private void hideDragonStageUpgradingEffect(INotification noti) {
        if (View == null)
        {
            return;
        }
        View.hideEffectStageUpgrading();
 
    }

    private void updateDragonStageUpgradingEffect(INotification noti)
    {
        if (View == null)
        {
            return;
        }
        CloseWindowNotication clwn = (CloseWindowNotication)noti;
        // Only these two windows change the worker or effect state, so UpdateWorker re-checks the
        // speed bar and upgrading effect when either closes.
        if (clwn.ID == "dragon_upgrade_skill_dialog" || clwn.ID == "paymentDialog") {
            View.UpdateWorker();
        }
    }
}
