/*
 * Drives the store flow through the IPlatForm interface against KaopuNativeLib, whose static
 * fields set the SDK's prices, the payment outcome and the recorded orders. Each test resets the
 * HUAWEIPayment singleton and those fields, then checks price lookup, one-time product
 * initialisation, ordering with its failed answer, and what a confirmed payment does. SDK answers
 * take effect only after PlayerLoop.RunFrame, so an assertion made before a frame sees the state
 * straight after the call.
 */
using System.Linq;
using System.Reflection;
using GKClient;
using Newtonsoft.Json.Linq;
using SELSAVIO;
using UnityEngine;
using Xunit;

public class PaymentTests : SceneTest
{
    private const string GOLD_5 = "com.elvaza.rok.4.99";
    private readonly IPlatForm platform = GKPlatform.Instance.platform;

    public PaymentTests()
    {
        // Each test starts from a new install, whose payment is not yet initialised.
        typeof(HUAWEIPayment).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        KaopuNativeLib.payWillSucceed = false;
        KaopuNativeLib.orders.Clear();
        // The micros value is the price times a million, so 30000000 is 30.00, matching the
        // "¥30.00" text.
        KaopuNativeLib.SetPrice(GOLD_5, "¥30.00", 30000000, "Pile of Gold");
        KaopuNativeLib.SetPrice("other.product", "¥1.00", 1000000, "Other");
        AppsFlyer.events.Clear();
        new GameObject("SDKTrackerCallbacks").AddComponent<SDKTrackerCallbacks>();
    }

    [Fact]
    public void InitAsksTheSdkForTheProductDetailsOnce()
    {
        Assert.Equal("CNY 30.00", platform.IlocalizedPriceString(GOLD_5));
        platform.IInitIAPForLogic();
        PlayerLoop.RunFrame(0.05f);
        var detail = HUAWEIPayment.Instance.ProductDetails.Single();
        Assert.Equal(new[] { GOLD_5, "Pile of Gold" }, new[] { detail.productNo, detail.productName });
        Assert.True(platform.IisIAPInitialized());

        // ProductDetails is cleared and then stays null after a second init, which shows the SDK
        // is asked for details only once.
        HUAWEIPayment.Instance.ProductDetails = null;
        platform.IInitIAPForLogic();
        PlayerLoop.RunFrame(0.05f);
        Assert.Null(HUAWEIPayment.Instance.ProductDetails);
    }

    [Fact]
    public void PricesComeFromTheSdkElseTheTable()
    {
        var payment = HUAWEIPayment.Instance;
        // No SDK details are set yet, so both calls use the table; the 0.5 argument is expected to
        // turn the table's 30.00 into 45.00.
        Assert.Equal("CNY 45.00", platform.IoriginalPriceString(GOLD_5, 0.5f));
        Assert.Equal("CNY 6.00", platform.IlocalizedPriceString("unknown.product"));
        payment.ProductDetails = new[] { new HUAWEIPayment.ProductDetail { productNo = GOLD_5, price = "¥25.00", microsPrice = 25000000 } };
        Assert.Equal("¥25.00", platform.IlocalizedPriceString(GOLD_5));
        // 25000000 micros give 25, while passing false skips the SDK details and returns the
        // table's 30.
        Assert.Equal(25f, payment.IapMapAmount(GOLD_5));
        Assert.Equal(30f, payment.IapMapAmount(GOLD_5, false));
        Assert.Equal("CNY 128.00", platform.IlocalizedPriceString("com.elvaza.rok.19.99"));
    }

    [Fact]
    public void BuyingSendsTheOrderAndTheSdkAnswersUnpaid()
    {
        PlayerProxy.Instance.Name = "Alice";
        GKGameVO.kid = 3;
        ServerProxy.Instance.servers.Add(new ServerVO { kid = 3, kingdomName = "Dawn" });
        // A purchase made before IInitIAPForLogic must show the not-ready alert and place no SDK
        // order or indicator.
        platform.IBuyProductID(GOLD_5, 3002, null);
        Assert.False(PaymentProxy.Instance.indicatorShown);
        Assert.Equal("The store is not ready yet. Please try again in a moment.", GKAlert.current.lblContent.text);
        Assert.Empty(KaopuNativeLib.orders);

        platform.IInitIAPForLogic();
        platform.IBuyProductID(GOLD_5, 3002, new IapVO { Name = "Gold Pack" });
        Assert.True(PaymentProxy.Instance.indicatorShown);
        Assert.Equal(INDICATOR_POS.SCREEN, PaymentProxy.Instance.indicatorPos);
        Assert.Equal(new object[] { 3002, GOLD_5 }, new object[] { HUAWEIPayment.Instance.iapID, HUAWEIPayment.Instance.productID });
        var order = JObject.Parse(KaopuNativeLib.orders.Single());
        // Each order field is read back as a string; the role and kingdom names come from
        // PlayerProxy and ServerProxy, and gameserverid comes from GKGameVO.kid.
        Assert.Equal(new[] { "Alice", "Dawn", "3", GOLD_5, "Gold Pack", "3002", "30" },
            new[] { "rolename", "gameserver", "gameserverid", "goodid", "currencyname", "iapid", "price" }.Select(k => (string)order[k]));
        // Only the iapID, product and kingdom prefix of the order ID is fixed; the rest is not
        // checked.
        Assert.StartsWith("3002_" + GOLD_5 + "_3_", (string)order["orderid"]);

        // Because payWillSucceed is false, the answer on this frame is unpaid: the failure is
        // logged and the indicator is hidden.
        PlayerLoop.RunFrame(0.05f);
        Assert.Contains("Payment: 3002 failed.", logs);
        Assert.False(PaymentProxy.Instance.indicatorShown);
        PaymentProxy.Instance.showScreenIndicator();
        // An indicator shown again is expected to hide by itself within 2 seconds, which is 40
        // frames, with no answer arriving.
        Frames(2f);
        Assert.False(PaymentProxy.Instance.indicatorShown);
    }

    [Fact]
    public void AVerifiedPurchaseIsTrackedAndAnnounced()
    {
        HUAWEIPayment.Instance.iapID = 3002;
        HUAWEIPayment.Instance.productID = GOLD_5;
        PaymentProxy.Instance.showScreenIndicator();
        platform.INotifyPaymentSuccess();
        Assert.False(PaymentProxy.Instance.indicatorShown);
        Assert.Equal(new[] { GOLD_5, "Consumable", "30", "CNY" }, AppsFlyer.events.Single().Value);
        Assert.Equal("Pile of Gold purchased successfully!", ToasterProxy.Instance.toaster.text);
        Assert.Equal(3002, ((SELSAVIO.MVC.IAPCompletedNotication)notes.heard.Single()).iap.iap_id);

        ToasterProxy.Instance.toaster.text = string.Empty;
        // An iapID missing from the table is still tracked, but it produces no toast and no
        // completion notification.
        HUAWEIPayment.Instance.iapID = 9999;
        platform.INotifyPaymentSuccess();
        Assert.Equal(2, AppsFlyer.events.Count);
        Assert.Empty(ToasterProxy.Instance.toaster.text);
        Assert.Single(notes.heard);
    }
}
