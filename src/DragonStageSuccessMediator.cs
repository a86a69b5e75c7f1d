/*
 * Drives DragonStageSuccess. OnCreate expects a DragonVO, sets the window title with the dragon
 * type and fills the view. Both the OK button and the window's custom close path send
 * ConfirmUpgrade for the dragon. It listens for no notifications.
 */
using SELSAVIO;
using SELSAVIO.MVC;
using GKClient;
using System.Collections.Generic;

public class DragonStageSuccessMediator : GKContentMediator
{
	public new const string NAME = "DragonStageSuccessMediator";

	private DragonVO dragon;

	public DragonStageSuccessMediator(object viewComponent) : base (NAME, viewComponent)
	{

	}

	public DragonStageSuccess DragonStageSuccess
	{
		get { return ViewComponent as DragonStageSuccess; }
	}

	public override void OnRegister()
	{
		base.OnRegister();

		DragonStageSuccess.confirmUpgradeHandler += confirmUpgradeHandler;
	}
	
	public override void OnRemove()
	{
		DragonStageSuccess.confirmUpgradeHandler -= confirmUpgradeHandler;
		base.OnRemove();
	}

	protected override void OnCreate(object data)
	{
		// A non-DragonVO argument becomes null and fails on the next line.
		dragon = data as DragonVO;
	
		var paramDict = new Dictionary<string, object>();
		paramDict["dragontype"] = dragon.DragonTypeName;
		SetTitle(SELSAVIO.I18N.I18n.T("dialogs.dragonstage.title", paramDict));
		
		DragonStageSuccess.SetData(dragon);
		// Closing the window through its custom close path confirms the upgrade too, so it is sent
		// however the window is dismissed.
		DragonStageSuccess.window.OnCustomCloseHandler += CloseHandler;
	}
	
	private void CloseHandler()
	{
		DragonProxy.Instance.ConfirmUpgrade(this.dragon.id);
		DragonStageSuccess.window.CloseWindow();
	}


	private void confirmUpgradeHandler(long dragonid)
	{
		DragonProxy.Instance.ConfirmUpgrade(dragonid);
	}

	public override IDictionary<string, System.Action<INotification>> ListNotificationInterests()
	{
		var interests = new Dictionary<string, System.Action<INotification>>();
		
		return interests;
	}
}
