using System.Collections.Generic;
using GKClient;

/// <summary>
/// The kingdoms' servers.
/// </summary>
public class ServerProxy
{
    private static ServerProxy instance;

    public List<ServerVO> servers = new List<ServerVO>();

    public static ServerProxy Instance
    {
        get { return instance ?? (instance = new ServerProxy()); }
    }

    public ServerVO GetSelfServerVO()
    {
        return servers.Find(s => s.kid == GKGameVO.kid);
    }

    /// <summary>
    /// The kingdom whose land holds the world coordinate; 0 for none.
    /// </summary>
    public int GetKingDomByWorldCoord(MapCoord coord)
    {
        var server = servers.Find(s => coord.x >= s.worldX && coord.x < s.worldX + s.size && coord.y >= s.worldY && coord.y < s.worldY + s.size);
        return server == null ? 0 : server.kid;
    }
}
