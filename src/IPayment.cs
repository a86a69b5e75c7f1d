using GKClient;
using UnityEngine.Purchasing;

/// <summary>
/// Base of a store's payment; ElvazaProductID lists the product ids without the store's prefix.
/// </summary>
public abstract class IPayment
{
    public string[] ElvazaProductID = { "0.99", "4.99", "9.99", "19.99", "49.99", "99.99" };

    public abstract string ProductPrefix { get; }

    public abstract void BuyProductID(string productID, int iap_id, IapVO iapVO);

    public abstract PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

    public abstract string localizedPriceString(string productID);

    public abstract string originalPriceString(string productID, float percent);

    public ProductType getProductType()
    {
        return ProductType.Consumable;
    }

    /// <summary>
    /// The row given, else the IAP table's row with that id.
    /// </summary>
    public IapGDS getIapGDS(int iap_id, IapGDS iapGDS)
    {
        if (iapGDS != null)
            return iapGDS;
        IapGDS row;
        GDSManager.Instance.iapGDS.TryGetValue(iap_id, out row);
        return row;
    }
}
