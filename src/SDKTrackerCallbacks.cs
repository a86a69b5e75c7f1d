/*
 * Keeps one persistent object whose public methods take SDK notifications and pass them on to
 * GKPlatform, account, message and payment code. Login and alliance-data upload poll
 * HUAWEIPlatformCaller.isAuth every half second and forward once it reports true.
 */
using System.Diagnostics;
using UnityEngine;
using SELSAVIO;
using SELSAVIO.MVC;

public class SDKTrackerCallbacks : MonoBehaviour
{
	public static SDKTrackerCallbacks Instance { get; private set; }
	public static bool isRestartGameLogout = false;
	public bool isSwitchAccount = false;
	public void Awake()
	{
		// The first instance becomes Instance and survives scene loads; a later copy destroys its
		// own GameObject.
		if (null == Instance)
		{
			Instance = this;
			DontDestroyOnLoad(this);
		}
		else
		{
			Destroy(gameObject);
		}
	}

	public void Start ()
	{
		GKOther.SurfaceViewSetZOrderNotTop ();
	}

	public void OnDestroy()
	{
		// Stops any polling started by Login or UploadUserAllianceData.
		CancelInvoke ();
	}

	public static void Dispose()
	{
		if (null != Instance)
			Destroy(Instance.gameObject);
	}

    // 重启
    public void reloadGameWithUserInfo(string userInfo)
    {
        GKPlatform.Instance.LoginCallBack(userInfo);
    }

    // 充值回调
    public void oasPayResponse(string info)
    {
        GKPlatform.Instance.PaymentCallBack(info);
    }

	public void onExitGame(string info)
	{
		// Kills the process at once, so Unity's normal quit sequence does not run.
		Process.GetCurrentProcess().Kill();
	}

	private void checkKPLogin()
	{
		if(HUAWEIPlatformCaller.isAuth()) 
		{
			GKPlatform.Instance.Login();
			// CancelInvoke by name stops every pending repetition, so the login is forwarded only
			// once.
			CancelInvoke("checkKPLogin");
		}
	}


	public void Login ()
	{
		// The first check runs immediately, then repeats every 0.5 s of scaled game time.
		InvokeRepeating ("checkKPLogin", 0f, 0.5f);
	}

	// 联盟上传
	public void UploadUserAllianceData()
	{
		InvokeRepeating ("checkKPUploadUserData", 0f, 0.5f);
	}

	private void checkKPUploadUserData()
	{
		if(HUAWEIPlatformCaller.isAuth()) {
			GKPlatform.Instance.UploadUserData();
			CancelInvoke("checkKPUploadUserData");
		}
	}

    // 角色信息上传
    public void UploadUserData()
	{
	}

	public void onLogout()
	{
		// The static flag picks the path: false resets account and message data and broadcasts
		// restart_game; true restarts through NetRTS instead.
		if (!isRestartGameLogout) 
		{
			AccountProxy.ResetAccountInfo ();
			
			// 清理消息数据
			MessageProxy.Instance.CleanMessageDB();
			
			// 通知其他的模块
			Facade.Instance.SendNotification(new DefaultNotication("restart_game"));
		} else {
			// Cleared first so the next logout takes the reset path.
			isRestartGameLogout = false;
			//call by huawei sdk
			NetRTS.RestartGame();
		}
	}

	public void onSwitchAccount()
	{
		isSwitchAccount = true;
	}

	public void onGetProductDetail(string strJson)
	{
		HUAWEIPayment.Instance.ProductDetails = JsonFx.Json.JsonReader.Deserialize<HUAWEIPayment.ProductDetailReceive>(strJson).productList;
	}

	public void delayHideScreenIndicator()
	{
		PaymentProxy.Instance.hideScreenIndicator();
	}
}
