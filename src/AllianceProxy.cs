using GKClient;

public class AllianceProxy
{
    private static AllianceProxy instance;

    /// <summary>
    /// The player's alliance; null while there is none.
    /// </summary>
    public AllianceVO alliance;

    public static AllianceProxy Instance
    {
        get { return instance ?? (instance = new AllianceProxy()); }
    }
}
