public static class GKGameVO
{
    /// <summary>
    /// The player's kingdom.
    /// </summary>
    public static int kid;
}
