// Stand-in for the app-store SDK's Java class for sign-in and billing (KaopuNativeLib). It answers
// through UnitySendMessage to the SDKTrackerCallbacks object, as the SDK does, computed from what it
// is sent: the sign-in with the account that the example or a test set, a payment as unpaid unless a
// test's own call set payWillSucceed, product details for the ids that were given a price.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public static class KaopuNativeLib
{
    private const string CALLBACKS = "SDKTrackerCallbacks";

    private static bool authorised;
    private static bool loggedIn;
    private static readonly Dictionary<string, JObject> products = new Dictionary<string, JObject>();

    /// <summary>The account that signs in (openid, username, verifyurl); null for none.</summary>
    public static Dictionary<string, string> account;

    /// <summary>Set only by a test's own call: the billing answers paid.</summary>
    public static bool payWillSucceed;

    public static bool floatViewShown;

    public static readonly List<string> orders = new List<string>();
    public static readonly List<KeyValuePair<string, int>> uploads = new List<KeyValuePair<string, int>>();

    public static void SetPrice(string productNo, string price, int microsPrice, string productName)
    {
        products[productNo] = new JObject { { "productNo", productNo }, { "price", price }, { "microsPrice", microsPrice },
            { "productName", productName }, { "currency", "CNY" }, { "country", "CN" } };
    }

    /// <summary>Forgets the authorisation and the sign-in, as a new install would.</summary>
    public static void Reset()
    {
        authorised = loggedIn = floatViewShown = false;
    }

    private static void Answer(string method, object body)
    {
        UnityPlayer.UnitySendMessage(CALLBACKS, method, JsonConvert.SerializeObject(body));
    }

    public static void auth() { authorised = true; }

    public static bool isKPAuth(bool showTip) { return authorised; }

    public static void login()
    {
        loggedIn = authorised && account != null;
        if (loggedIn)
            Answer("reloadGameWithUserInfo", account);
        else
            Answer("reloadGameWithUserInfo", new { error = authorised ? "no account" : "not authorised" });
    }

    public static void logout()
    {
        loggedIn = false;
        Answer("onLogout", new { });
    }

    public static bool isLogin() { return loggedIn; }

    public static void pay(string payJson)
    {
        orders.Add(payJson);
        var order = JObject.Parse(payJson);
        Answer("oasPayResponse", new { productid = (string)order["goodid"], iapid = (int)order["iapid"], error = payWillSucceed ? 0 : 1 });
    }

    public static void getProductDetail(string goodsIds)
    {
        var known = goodsIds.Split('|').Where(products.ContainsKey).Select(id => products[id]).ToArray();
        Answer("onGetProductDetail", new { productList = known });
    }

    public static void upLoadUserGameData(string userJson, int type)
    {
        uploads.Add(new KeyValuePair<string, int>(userJson, type));
    }

    public static void exitGame() { Answer("onExitGame", new { }); }

    public static void showFloatView() { floatViewShown = true; }

    public static void closeFloatView() { floatViewShown = false; }
}
