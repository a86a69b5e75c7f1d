/*
 * Adapts the game's platform interface to a native Android SDK class. Each suffixed static method
 * makes one JNI call, and the unsuffixed methods forward to them. The overrides route login,
 * server-login arguments, user data upload and tracking, and hand every purchase-related call to
 * the payment singleton. Login goes from ILoginPlatForm to the native login; a JSON result given
 * to ILoginPlatFormCallBack stores the token, user name and open id that ILineSvrArgs later sends.
 * The shared isSwitchAccount flag on SDKTrackerCallbacks decides whether a login result restarts
 * the game or continues the normal flow.
 */
using SELSAVIO;
using SELSAVIO.MVC;
using JsonFx.Json;
using System.Collections.Generic;
using UnityEngine;

public class HUAWEIPlatformCaller : IPlatForm
{
    /// <summary>
    /// Class handle created once at type initialization and used by every native call in this
    /// class.
    /// </summary>
    private static AndroidJavaClass KaopuNativeLib = new AndroidJavaClass("com.rok.kaopu.KaopuNativeLib");

    public static void auth()
    {
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        {
            KaopuNativeLib.CallStatic("auth");
        }
    }

    public static void login()
    {
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        {
            KaopuNativeLib.CallStatic("login");
        }
    }

    public static void logout1()
    {
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        {
            KaopuNativeLib.CallStatic("logout");
        }
    }

    public static void pay1(string payJson)
    {
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        {
            KaopuNativeLib.CallStatic("pay", new object[] { payJson});
        }
    }

    public static void upLoadUserGameData(string userJson, int type)
    {
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        {
            KaopuNativeLib.CallStatic("upLoadUserGameData", new object[] { userJson, type });
        }
    }

    public static void exitGame1()
    {
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        {
            KaopuNativeLib.CallStatic("exitGame");
        }
    }

    public static void getProductDetail1(string goodsid)
    {
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        {
            KaopuNativeLib.CallStatic("getProductDetail", new object[] { goodsid });
        }
    }

    public static bool isLogin1()
    {
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        {
            return KaopuNativeLib.CallStatic<bool>("isLogin");
        }
    }

    public static bool isAuth1()
    {
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        {
            // Passes false as the only argument to the native auth query.
            return KaopuNativeLib.CallStatic<bool>("isKPAuth", new object[] { false });
        }
    }

    public static void showFloatView1()
    {
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        {
            KaopuNativeLib.CallStatic("showFloatView");
        }
    }

    public static void closeFloatView1()
    {
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        {
            KaopuNativeLib.CallStatic("closeFloatView");
        }
    }

    public static void exitGame()
    {
        exitGame1();
    }

    public static void pay(string payJson)
    {
        pay1(payJson);
    }

    public static void logout()
    {
        logout1();
    }

    public static void getProductDetail(string goodsid)
    {
        getProductDetail1(goodsid);
    }

    public static bool isAuth()
    {
        return isAuth1();
    }

    public static bool isLogin()
    {
        return isLogin1();
    }

    public static void showFloatView()
    {
        showFloatView1();
    }

    public static void closeFloatView()
    {
        closeFloatView1();
    }

    public override void ILoginPlatForm()
    {
        // During an account switch, the native login is skipped: the flag is cleared and the SDK
        // notification is sent directly.
        if (SDKTrackerCallbacks.Instance.isSwitchAccount)
        {
            SDKTrackerCallbacks.Instance.isSwitchAccount = false;
            Facade.Instance.SendNotification(new SDKNotification(true));
        }
        else
        {
            login();
        }
    }

    /// <summary>
    /// 在Line Server 登陆时需要加上平台数据 
    /// </summary>
    /// <returns></returns>
    public override Dictionary<string, object> ILineSvrArgs()
    {
        // Combines account ids with the platform fields stored by ILoginPlatFormCallBack:
        // verifyurl carries the token and openid the platform user id.
        var dic = new Dictionary<string, object>();
        int user_id = AccountProxy.UserID;
        string mobile_id = AccountProxy.MobileID;
        string org_mobile_id = AccountProxy.OrgMobileID;
        string gg_id = AccountProxy.GooglePlusID;
        string fb_id = AccountProxy.FacebookID;

        dic["user_id"] = user_id;
        dic["mobile_id"] = mobile_id;
        dic["org_mobile_id"] = org_mobile_id;
        dic["gg_id"] = gg_id;
        dic["fb_id"] = fb_id;
        dic["os_type"] = m_os;
        dic["is_new_game"] = GKPrefs.GetNewGameFlag();
        dic["platform"] = m_platform;
        dic["verifyurl"] = m_platformToken;
        dic["openid"] = m_platformUID;
        dic["username"] = m_UserName;
        // Logs platform, username and openid.
        UnityEngine.Debug.Log("LineServerArgs: " + ",platform:" + dic["platform"] + ",username:" + dic["username"] + ",openid:" + dic["openid"]);
        return dic;
    }

    public override void ISwitchUser(System.Action callback)
    {
        // There is no native switch step: the callback runs at once, and a null callback is
        // ignored.
        if (callback != null)
        {
            callback();
        }
    }

    public override void IUploadUserData()
    {
        // Only a newUser value of exactly 1 triggers the create-role upload.
        if (AccountProxy.newUser == 1)
        {
            GKHuawei.upLoadUserGameDataCreateRole();
        }
    }

    public static void upLoadUserGameData(int type)
    {
        // Builds the role snapshot as a dictionary, serializes it with JsonWriter, and sends it
        // through the string overload with the same type code.
        string gameserverid = GKGameVO.kid.ToString();
        string gameserver = ServerProxy.Instance.GetSelfServerVO().kingdomName;
        string roleid = AccountProxy.UserID.ToString();
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        {
            dictionary["serverID"] = gameserverid;
            dictionary["serverName"] = gameserver;
            dictionary["gameRoleBalance"] = PlayerProxy.Instance.Gold.ToString();
            dictionary["vipLevel"] = PlayerProxy.Instance.VIP.ToString();

            // Alliance fields are filled only when allianceID > 0 and, for guildLeader, the
            // alliance is loaded.
            bool joinAlliance = PlayerProxy.Instance.allianceID > 0;
            GKClient.AllianceVO allianceVO = AllianceProxy.Instance.alliance;
            // partyName is "None" when no alliance is loaded; otherwise it is the tag and name
            // joined by Utils.AddBrackets. guildName reuses this value.
            dictionary["partyName"] = allianceVO == null ? "None" : Utils.AddBrackets(allianceVO.tag, allianceVO.Name);

            dictionary["roleId"] = roleid;
            dictionary["roleName"] = PlayerProxy.Instance.Name;
            dictionary["roleLevel"] = PlayerProxy.Instance.Level;
            dictionary["roleCTime"] = PlayerProxy.Instance.CreateTime.ToString();
            dictionary["roleLevelMTime"] = PlayerProxy.Instance.LevelupTime.ToString();
            // guildId is the raw int alliance id, which is zero or less outside an alliance, while
            // most other fields are strings.
            dictionary["guildId"] = PlayerProxy.Instance.allianceID;
            dictionary["guildName"] = dictionary["partyName"];
            // guildLevel is the string "1" inside an alliance and "0" otherwise.
            dictionary["guildLevel"] = joinAlliance ? 1.ToString() : 0.ToString();
            // Both a positive alliance id and a loaded alliance are needed before the leader name
            // is used.
            dictionary["guildLeader"] = joinAlliance && allianceVO != null ? allianceVO.leaderName : "None";

            dictionary["power"] = PlayerProxy.Instance.Power;
        }
        string userJson = JsonWriter.Serialize(dictionary);

        upLoadUserGameData(userJson, type);
    }

    public override void ILoginPlatFormCallBack(string userInfo)
    {
        Dictionary<string, object> userInfoDict = JsonReader.Deserialize<Dictionary<string, object>>(userInfo);  //解析json
        // Any reply without an error key counts as success. The indexers then throw
        // KeyNotFoundException if verifyurl, username or openid is missing, and the casts require
        // string values.
        if (!userInfoDict.ContainsKey("error"))
        {
            // These are the fields that ILineSvrArgs sends later.
            m_platform = (int)PlatformRules.KAOPU;
            m_platformToken = (string)userInfoDict["verifyurl"];
            m_UserName = (string)userInfoDict["username"];
            m_platformUID = (string)userInfoDict["openid"];
            // A switch keeps isSwitchAccount set, clears the stored account and asks for a game
            // restart. A normal login only sends the SDK notification.
            if (SDKTrackerCallbacks.Instance.isSwitchAccount)
            {
                AccountProxy.ResetAccountInfo();
                Facade.Instance.SendNotification(new DefaultNotication("restart_game"));
            }
            else
            {
                Facade.Instance.SendNotification(new SDKNotification(true));
            }
        }
        else
        {
            if (SDKTrackerCallbacks.Instance.isSwitchAccount)
            {
                // The flag is dropped around the retry so that ILoginPlatForm calls the native
                // login instead of sending the notification. It is then restored so the next reply
                // still takes the switch path.
                SDKTrackerCallbacks.Instance.isSwitchAccount = false;
                ILoginPlatForm();                //try to get new account id, assure last game account info won't be lost.
                SDKTrackerCallbacks.Instance.isSwitchAccount = true;
            }
            else
            {
                ILoginPlatForm();
            }
        }
    }

    public override void IPaymentCallBack(string result)
    {
        Dictionary<string, object> retInfoDict = JsonReader.Deserialize<Dictionary<string, object>>(result);  //解析json
        // The unboxing casts require productid to be a string and iapid and error to be boxed
        // ints; anything else throws InvalidCastException.
        string productid = (string)retInfoDict["productid"];
        int iapid = (int)retInfoDict["iapid"];

        int ret_code = (int)retInfoDict["error"];
        // Only a non-zero error code does anything here, logging and hiding the busy indicator; a
        // zero code is ignored.
        if (ret_code != 0)
        {
            UnityEngine.Debug.Log("Payment: " + iapid + " failed.");
            HUAWEIPayment.Instance.purchaseVerifyfailedCallback();
        }
    }

    public override void IInitIAPForLogic()
    {
        HUAWEIPayment.Instance.InitIAPForLogic();
    }

    public override string IlocalizedPriceString(string productID)
    {
        return HUAWEIPayment.Instance.localizedPriceString(productID);
    }

    public override string IoriginalPriceString(string productID, float percent)
    {
        return HUAWEIPayment.Instance.originalPriceString(productID, percent);
    }

    public override void IBuyProductID(string productID, int iap_id, GKClient.IapVO iapVO)
    {
        HUAWEIPayment.Instance.BuyProductID(productID, iap_id, iapVO);
    }

    public override bool IisIAPInitialized()
    {
        return HUAWEIPayment.Instance.isIAPInitialized();
    }

    public override string IGetProductID(string OriginID)
    {
        return IapMapProductID(OriginID);
    }

    public override void IReceivePaymentRefresh()
    {
        NetProxy.Instance.OnReceivePaymentRefresh();
    }

    public override void INotifyPaymentSuccess()
    {
        // Reports the iap id and product id stored by the latest BuyProductID, not ids taken from
        // a payment reply.
        HUAWEIPayment.Instance.purchaseVerifySuccessCallback(HUAWEIPayment.Instance.iapID, HUAWEIPayment.Instance.productID);
    }

    private string IapMapProductID(string ori_product_id)
    {
        // Identity mapping: the product id passed in is returned unchanged.
        return ori_product_id;
    }

    public override void ITrackCastleLevel6Event(int level, long exp)
    {
        // Level and experience go to the attribution tracker as decimal strings.
        AppsFlyer.trackLevelAchievedEvent(level.ToString(), exp.ToString());
    }

    public override void ITrackPurchaseEvent(string contentID, string contentType, string revenue, string currency)
    {
        AppsFlyer.trackPurchaseEvent(contentID, contentType, revenue, currency);
    }

    public override void ITrackTutorialCompletionEvent(string af_success, string af_content_id)
    {
        AppsFlyer.trackTutorialCompletionEvent(af_success, af_content_id);
    }
}
