/*
 * Defines the base every platform integration derives from: it stores the platform session (token,
 * UID, user name, platform and package numbers) for subclasses to fill and fixes the reported OS
 * code. Purchase handling and line-server arguments must be supplied by each subclass, while
 * login, account switching, event tracking, restart handling and payment callbacks default to
 * empty methods that a subclass overrides as needed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using GKClient;

/// <summary>
/// Being abstract with seven abstract members, it can only be used through a subclass that
/// implements all seven.
/// </summary>
public abstract class IPlatForm
{
	// platform
	protected  enum PlatformRules
	{
		/// <summary>
		/// Values are implicit, counting from 0 for ELVAZA to 9 for HUAWEI in declaration order, so
		/// inserting a member renumbers every later one.
		/// </summary>
		ELVAZA,
        OASIS,
        ARABIC,
        MG,
        IRON,
        MA_JIA_PACKAGE,
        MG_2,
        KAOPU,
        QIHOO,
        HUAWEI,
	}	
	/// <summary>
	/// Explicit numbers are the codes IGetOS hands out, so they stay fixed even if members are
	/// reordered.
	/// </summary>
	protected enum OSEnum
	{
		IOS = 0,
		ANDROID = 1,
		EDITOR = 2,
		UWP = 3,
		KINDLE = 4,
		WEBGL = 5,
		GAMEROOM = 6,
		TAPTAP = 7,
		SAMSUNG = 8,
        KAOPU = 9,
	}
	
	// 平台token
	protected string m_platformToken;
	// 平台UID
	protected string m_platformUID;
	// 平台用户名
	protected string m_UserName;
	// 平台编号
	protected int m_platform;
	// 具体渠道
	protected int m_package;
	
	
	protected int m_os
	{
		// Returns 9 on every platform; the other OSEnum codes are reachable only if a subclass
		// overrides IGetOS.
		get
		{
			// App系统类型
			return (int)(OSEnum.KAOPU);
		}
	}
	
	/// <summary>
	/// Protected, so only derived classes can run it; it sets no fields, leaving the strings null
	/// and the ints 0.
	/// </summary>
	protected IPlatForm()
	{
	}
	
	/**
	 * 获取linesever需要的参数
	 * */
	public abstract Dictionary<string, object> ILineSvrArgs();
	
	/**
	 * 平台登陆
	 * */
	public virtual void ILoginPlatForm()
	{

	}
		
	/**
	 * 获取系统类型
	 * */
	public virtual int IGetOS()
	{
		return m_os;
	}
	
	/**
	 * 切换账号
	 * */
	public virtual void ISwitchUser(Action callback = null)
	{

	}
	
	/**
	 * 上传角色信息
	 * */
	public virtual void IUploadUserData()
	{

	}
	
	/**
	 * 切换语言
	 * */
	public virtual void IChangeLanguage(int lang)
	{

	}
	
	/**
	 * 数据埋点---track Event
	 * */
	public virtual void ITrackEvent(string eventname, Dictionary<string, string> parameters)
	{

	}
	
	/**
	 * 数据埋点---track Castle Level
	 * */
	public virtual void ITrackCastleLevelEvent(int level)
	{

	}
	
	/**
	 * 数据埋点---track Castle Level
	 * */
	public virtual void ITrackCastleLevel6Event(int level, long exp)
	{

	}
    
	/**
	 * 数据埋点---Track Hero Level
	 **/
	public virtual void ITrackHeroLevelEvent(int level)
	{

	}
	
	/**
	 * 数据埋点---track login gameServer
	 * */
	public virtual void ITrackLoginGameServerEvent()
	{

	}
	
	/**
	 * 数据埋点---thinkTrackingData_payment
	 * */
	public virtual void ITrackPaymentSuccessEvent()
	{

	}
	
	
	/**
	 * 数据埋点-----Track Purchase
	 * */
	public virtual void ITrackPurchaseEvent(string contentID, string contentType, string revenue, string currency)
	{

	}
	
	/**
	 * 数据埋点-----Track First Time Completion
	 * */
    public virtual void ITrackTutorialCompletionEvent(string af_success, string af_content_id)
	{

	}
	
	/**
	 * 重启游戏时,进入的场景处理
	 * */
	public virtual void IEntranceSceneHandler()
	{

	}

	/**
	 *  重启游戏Handle
	 * */
	public virtual void IRestartGameHandler()
	{

	}
	
	/**
	 * 重启游戏支付刷新
	 * */
	public virtual void IReceivePaymentRefresh()
	{

	}

	/**
	 * Title: 通知服务端支付成功
	 * Description:  通知服务端支付成功
	 */
	public virtual void INotifyPaymentSuccess() 
	{

	}

	/**
	 * 初始化Purchaser
	 * */	
	public abstract void IInitIAPForLogic();
	
	/**
	 * 获取商品的Info
	 * */
	public abstract string IlocalizedPriceString(string productID);
	
	/**
	 * 有折扣的时候计算原价
	 * */
	public abstract string IoriginalPriceString(string productID, float percent);
	
	/**
	 * 选择商品
	 * */
	public abstract void IBuyProductID(string productID, int iap_id, IapVO iapVO);
	
	/**
	 * 是否初始化
	 * */
	public abstract bool IisIAPInitialized();
	
	/**
	 * 对GooglePlay 平台的Key进行变换
	 * */
	public abstract string IGetProductID(string OriginID);
	/**
	 * 登陆回调
	 * */
	public virtual void ILoginPlatFormCallBack(string UserInfo)
	{

	}
	/**
	 * 支付平台回调
	 * */
	public virtual void IPaymentCallBack(string result)
	{

	}
	
}
