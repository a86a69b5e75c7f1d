/*
 * Handles in-app purchases for this Android build. Price lookups prefer matching entries in
 * ProductDetails and otherwise use a fixed six-tier table in CNY. A purchase stores the iap id and
 * product id, sends a JSON order to the native pay call and shows a busy indicator. The success
 * callback later reads those stored ids, tracks revenue and posts a completion notification, while
 * the failure callback only hides the indicator. The instance is a lazily created singleton, and
 * two static helpers start native push services with the current activity.
 */
using SELSAVIO;
using SELSAVIO.I18N;
using SELSAVIO.MVC;
using JsonFx.Json;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;
using UnityEngine.Purchasing;

public class HUAWEIPayment : IPayment
{
    public const string DEFAULT_CURRENCY_EUR = "EUR";

    public const string DEFAULT_CURRENCY_CN = "CNY";

    /// <summary>
    /// Native class handle, created once when the type initializes and shared by both push helpers.
    /// </summary>
    private static AndroidJavaClass KaopuPushNativeLib = new AndroidJavaClass("com.rok.kaopu.KaopuPushLib");

    /// <summary>
    /// Marked volatile so that a thread which skips the lock in Instance still sees a fully
    /// constructed object.
    /// </summary>
    protected static volatile HUAWEIPayment m_instance;
    protected static readonly object m_staticSyncRoot = new object();

    public class ProductDetailReceive
    {
        public ProductDetail[] productList;
    }

    public class ProductDetail
    {
        public string country;
        public string currency;
        public string productNo;
        public string price;
        public string productDesc;
        public string productName;
        public int microsPrice;
    }

    /// <summary>
    /// Store details, matched by productNo. When this is null or empty, every lookup falls back to
    /// the fixed tables.
    /// </summary>
    public ProductDetail[] ProductDetails;

    /// <summary>
    /// Set only by BuyProductID and read back when success is reported, so it describes the most
    /// recent purchase that was started.
    /// </summary>
    public int iapID;

    public string productID;

    public override string ProductPrefix
    {
        get { return "com.elvaza.rok."; }
    }

    private bool isIAPInit = false; //标志IAP是否初始化
    public void InitIAPForLogic()
    {
        if (isIAPInit)
        {
            //IAP already inited by previous login.
            return;
        }

        try
        {
            // The flag is set before the native request, so an exception still leaves it true and
            // later calls return early. Details are therefore requested at most once per instance.
            isIAPInit = true;
            // Requests details for every product in a single pipe-joined id string.
            HUAWEIPlatformCaller.getProductDetail(getAllProductsID());
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.Log(ex.Message);
            return;
        }
    }

    public bool isIAPInitialized()
    {
        return isIAPInit;
    }

    public override void BuyProductID(string productID, int iap_id, GKClient.IapVO iapVO)
    {
        // Checks the platform-level initialization query rather than isIAPInit directly.
        if (GKPlatform.Instance.isIAPInitialized())
        {
            PaymentProxy.Instance.showScreenIndicator();

            iapID = iap_id;
            this.productID = productID;

            string iapParams = getIapParams(productID, iap_id, iapVO);
            HUAWEIPlatformCaller.pay(iapParams);

            //show screenIndicator 2 seconds, in order to avoid DEAD if can't receive payment message.
            //SDKTrackerCallbacks will be called and hide screenIndicator once got paymet message.
            SDKTrackerCallbacks.Instance.Invoke("delayHideScreenIndicator", 2.0f);
        }
        else
        {
            UnityEngine.Debug.Log("BuyProductID FAIL. Not initialized.");
            GKAlert.Show(I18n.T("alert.notice.purchase.order_to_purchase"), I18n.T("common.notice"), GKClient.ALERT_LEVEL.NOTICE, 2);
        }
    }

    /// <summary>
    /// Reserved function. Haven't called. Maybe useful in future.
    /// </summary>
    /// <param name="e"></param>
    public override PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        // A consumable product has been purchased by this user.
        return PurchaseProcessingResult.Pending;
    }

    //huawei if can't mapping product id, return the price of the lowest tier
    public override string localizedPriceString(string productID)
    {
        // A matching detail returns its store price string unchanged. Otherwise the fallback
        // formats the table amount; for example, an unknown id with no details gives CNY followed
        // by 6 with two decimals, "CNY 6.00" under a period-decimal culture.
        if ((this.ProductDetails != null) && (this.ProductDetails.Length > 0))
        {
            foreach (var detail in this.ProductDetails)
            {
                if (detail.productNo == productID)
                {
                    return detail.price;
                }
            }
        }
        return getCurrency() + " " + string.Format("{0:N2}", IapMapAmount(productID));
    }

    public override string originalPriceString(string productID, float percent)
    {
        float originalPrice = IapMapAmount(productID);
        // Raises the amount by percent: 30 with 0.5 gives 45, shown as CNY 45.00. Store prices are
        // used here too when a detail matches.
        float discountPrice = originalPrice * (1+percent);
        return getCurrency() + " " + string.Format("{0:N2}", discountPrice);
    }

    public void purchaseVerifySuccessCallback(int iap_id, string productID, IapGDS IapGDS = null)
    {
        PaymentProxy.Instance.hideScreenIndicator();

        IapGDS iap = getIapGDS(iap_id, IapGDS);

        //Track purchase event.
        string contentID = productID;
        string contentType = getProductType().ToString();
        // Revenue uses the invariant culture, so the decimal separator never depends on the device
        // locale.
        string revenue = IapMapAmount(productID).ToString(System.Globalization.CultureInfo.InvariantCulture);
        string currency = getCurrency();
        GKPlatform.Instance.TrackPurchaseEvent(contentID, contentType, revenue, currency);

        // Without IAP data, no toaster or completion notification is sent, although the purchase
        // has already been tracked.
        if (iap != null)
        {
            Dictionary<string, object> ps = new Dictionary<string, object>();
            ps.Add("name", I18n.T(iap.iap_name));
            ToasterProxy.Instance.ShowToaster(I18n.T("toaster.purchase.successfully", ps));

            Facade.Instance.SendNotification(new IAPCompletedNotication("PURCHASE_COMPLETE", iap));
        }
    }

    public void purchaseVerifyfailedCallback()
    {
        PaymentProxy.Instance.hideScreenIndicator();
    }


    public float IapMapAmount(string product_id, bool isShow=true)
    {
        // When isShow is true, store details are checked first; when false, the lookup goes
        // straight to the fixed table.
        if (isShow)
        {
            if ((this.ProductDetails != null) && (this.ProductDetails.Length > 0))
            {
                foreach (var detail in this.ProductDetails)
                {
                    if (detail.productNo == product_id)
                    {
                        // microsPrice is in millionths and 10e5f equals 1,000,000, so 6000000
                        // becomes 6.
                        return detail.microsPrice / 10e5f;
                    }
                }
            }
        }

        switch (product_id)
        {
            case "com.elvaza.rok.0.99": return 6f;
            case "com.elvaza.rok.4.99": return 30f;
            case "com.elvaza.rok.9.99": return 68f;
            case "com.elvaza.rok.19.99": return 128f;
            case "com.elvaza.rok.49.99": return 328f;
            case "com.elvaza.rok.99.99": return 648f;

            // Unknown ids are priced like the lowest tier, at 6.
            default: return 6f;
        }
    }



    public string getIapParams(string product_id, int iap_id, GKClient.IapVO iapVO)
    {
        string rolename = PlayerProxy.Instance.Name;
        string roleid = AccountProxy.UserID.ToString();
        string gameserver = ServerProxy.Instance.GetSelfServerVO().kingdomName;
        string gameserverid = GKGameVO.kid.ToString();

        int userlevel = PlayerProxy.Instance.Level;
        int goodscount = 1;
        string goodid = product_id;
        // Joins iap id, product id, server id and role id with underscores. It then appends server
        // time and a random number from 100 to 998 with no separator, since the int overload of
        // Range excludes its maximum.
        string orderid = iap_id + "_" + product_id + "_" + gameserverid + "_" + roleid + "_" + Settings.ServerTime + string.Empty + UnityEngine.Random.Range(100, 999);
        int proportion = 1;
        // Always uses the fixed table, never store prices, then round-trips through a two-decimal
        // string; for example, 68 becomes "68.00" and parses back to 68.
        double price = double.Parse(string.Format("{0:N2}", IapMapAmount(product_id, false)));
        string currencyname = getCurrencyName(iapVO, product_id);

        var dict = new Dictionary<string, object>()
        {
            { "rolename",rolename },
            { "roleid",roleid },
            { "gameserver",gameserver },
            { "gameserverid",gameserverid },
            { "userlevel",userlevel },
            { "goodscount",goodscount },
            { "goodid",goodid },
            { "orderid",orderid },
            { "proportion",proportion },
            { "price",price },
            { "currencyname",currencyname },
            { "iapid",iap_id},
        };

        return JsonWriter.Serialize(dict);
    }

    public string getCurrencyName(GKClient.IapVO iapVO, string product_id)
    {
        // Prefers the caller's IAP name, then the store product name, then a fixed name per tier.
        // An empty store name also falls through to the table.
        string currencyname = string.Empty;
        if (iapVO != null)
        {
            currencyname = iapVO.Name;
        }
        else
        {
            if ((this.ProductDetails != null) && (this.ProductDetails.Length > 0))
            {
                foreach (var detail in this.ProductDetails)
                {
                    if (detail.productNo == product_id)
                    {
                        currencyname = detail.productName;
                        break;
                    }
                }
            }

            if (string.IsNullOrEmpty(currencyname))
            {
                switch (product_id)
                {
                    case "com.elvaza.rok.0.99": currencyname = "一点金币"; break;
                    case "com.elvaza.rok.4.99": currencyname = "一堆金币"; break;
                    case "com.elvaza.rok.9.99": currencyname = "一包金币"; break;
                    case "com.elvaza.rok.19.99": currencyname = "一袋金币"; break;
                    case "com.elvaza.rok.49.99": currencyname = "一箱金币"; break;
                    case "com.elvaza.rok.99.99": currencyname = "一大箱金币"; break;

                    default: currencyname = "一点金币"; break;
                }
            }
        }
        return currencyname;
    }

    public string getCurrency()
    {
        return DEFAULT_CURRENCY_CN;
    }

    public string getAllProductsID()
    {
        StringBuilder ids = new StringBuilder();
        for (int i = 0; i < ElvazaProductID.Length; i++)
        {
            string prefab_id = PaymentProxy.Instance.getPrefabProductID(ElvazaProductID[i]);
            ids.Append(prefab_id);

            // The separator goes only between entries, so three ids give "a|b|c" and an empty
            // array gives an empty string.
            if (i < ElvazaProductID.Length - 1)
            {
                ids.Append("|");
            }
        }

        return ids.ToString();
    }

    public static void baiduPushStartWork()
    {
        // Passes the current Unity activity to a static native push method. The using blocks
        // dispose the Java references afterwards.
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        using (var activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            KaopuPushNativeLib.CallStatic("baiduPushStartWork", new object[] { activity });
        }
    }

    public static void biduPushInit()
    {
        using (var unityPlayer = new AndroidJavaClass(NativeInvoke.unityPlayerClassName))
        using (var activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            KaopuPushNativeLib.CallStatic("biduPushInit", new object[] { activity });
        }
    }


    #region singleton

    public static HUAWEIPayment Instance
    {
        get
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test stops two racing threads from each creating one.
            if (m_instance == null)
            {
                lock (m_staticSyncRoot)
                {
                    if (m_instance == null)
                        m_instance = new HUAWEIPayment();
                }
            }
            return m_instance;
        }
    }
    #endregion
}
