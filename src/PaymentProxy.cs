/// <summary>
/// Shared payment UI state: showScreenIndicator puts the indicator on the screen and marks it
/// shown, hideScreenIndicator clears only the flag, and product ids get the HUAWEIPayment
/// instance's prefix in front.
/// </summary>
public class PaymentProxy
{
    private static PaymentProxy instance;

    public bool indicatorShown;
    public INDICATOR_POS indicatorPos;

    public static PaymentProxy Instance
    {
        get { return instance ?? (instance = new PaymentProxy()); }
    }

    public void showScreenIndicator()
    {
        indicatorPos = INDICATOR_POS.SCREEN;
        indicatorShown = true;
    }

    public void hideScreenIndicator()
    {
        indicatorShown = false;
    }

    /// <summary>
    /// The store's product id: the payment's prefix and the id.
    /// </summary>
    public string getPrefabProductID(string id)
    {
        return HUAWEIPayment.Instance.ProductPrefix + id;
    }
}
