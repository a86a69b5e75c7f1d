/// <summary>
/// The signed-in account.
/// </summary>
public static class AccountProxy
{
    public static int UserID;
    public static string MobileID;
    public static string OrgMobileID;
    public static string GooglePlusID;
    public static string FacebookID;

    /// <summary>
    /// 1 for an account created at this sign-in.
    /// </summary>
    public static int newUser;

    public static void ResetAccountInfo()
    {
        UserID = 0;
        MobileID = OrgMobileID = GooglePlusID = FacebookID = null;
        newUser = 0;
    }
}
