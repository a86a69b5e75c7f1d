using SELSAVIO;
using SELSAVIO.MVC;

/// <summary>
/// The player's own data.
/// </summary>
public class PlayerProxy
{
    private static PlayerProxy instance;

    public string Name;
    public int Level;
    public int VIP;
    public long Gold;
    public long Power;
    public long allianceID;
    public long CreateTime;
    public long LevelupTime;

    public static PlayerProxy Instance
    {
        get { return instance ?? (instance = new PlayerProxy()); }
    }

    /// <summary>
    /// Short of gold and asked to show, it opens the payment dialog.
    /// </summary>
    public bool HasEnoughGold(int gold, bool show)
    {
        if (Gold >= gold)
            return true;
        if (show)
        {
            GKFrameManager.Instance.Show("paymentDialog", "payment_content", null, "fullwindow");
            Facade.Instance.SendNotification(new DefaultNotication("show_iap_view"));
        }
        return false;
    }
}
