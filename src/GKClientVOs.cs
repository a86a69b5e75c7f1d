namespace GKClient
{
    public enum ALERT_LEVEL
    {
        NOTICE = 1,
    }

    public class IapVO
    {
        public string Name;
    }

    public class AllianceVO
    {
        public string tag;
        public string Name;
        public string leaderName;
    }

    public class MessageSummaryVO
    {
    }

    /// <summary>
    /// A kingdom's server; its land is the square of size tiles from (worldX, worldY) of the world map.
    /// </summary>
    public class ServerVO
    {
        public int kid;
        public string kingdomName;
        public int worldX;
        public int worldY;
        public int size;
    }
}
