/*
 * Passes stage-upgrade requests from DragonStageView to the rest of the program and closes the
 * view afterwards. OnCreate expects a DragonVO, sets the title with the dragon type and fills the
 * view.
 */
using SELSAVIO;
using SELSAVIO.MVC;
using GKClient;
using Stat_DragonType;
using System;
using UnityEngine;
using System.Collections.Generic;

public class DragonStageViewMediator : GKContentMediator
{
	public new  const string NAME = "DragonStageViewMediator";

	public DragonStageViewMediator(object viewComponent) : base (NAME, viewComponent)
	{

	}
	
	public DragonStageView DragonStageView
	{
		get { return ViewComponent as DragonStageView; }
	}
	
	public override void OnRegister()
	{
		base.OnRegister();
		
		DragonStageView.upgradeHandler += UpgradeDragonHandler;
	}
	
	public override void OnRemove()
	{
		DragonStageView.upgradeHandler -= UpgradeDragonHandler;
		base.OnRemove();
	}
	
	protected override void OnCreate(object data)
	{
		var dragon = data as DragonVO;
		var paramDict = new Dictionary<string, object>();
		paramDict["dragontype"] = dragon.DragonTypeName;
		SetTitle(SELSAVIO.I18N.I18n.T("dialogs.dragonstage.title", paramDict));
		
		DragonStageView.SetData(dragon);
	}
	
	private void UpgradeDragonHandler(DragonVO dragon, int gold)
	{
		// Sent as "dragon_stage_upgrade", which DragonPropViewMediator turns into
		// playEffectStageUpgrade with the same dragon and gold.
		SendNotification(new DragonUpgradeNotication(dragon, gold, "dragon_stage_upgrade"));
		DragonStageView.window.CloseWindow();
	}
	
	public override IDictionary<string, System.Action<INotification>> ListNotificationInterests()
	{
		var interests = new Dictionary<string, System.Action<INotification>>();
		
		return interests;
	}
}
