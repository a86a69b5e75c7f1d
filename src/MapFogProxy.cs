using System.Collections.Generic;

/// <summary>
/// The map's fog data: the tiles bound to a level-5 resource, which never take fog.
/// </summary>
public class MapFogProxy
{
    private static MapFogProxy instance;

    public List<MapCoord> level5ResBound = new List<MapCoord>();

    public static MapFogProxy Instance
    {
        get { return instance ?? (instance = new MapFogProxy()); }
    }

    public bool IsLevel5ResBound(int localX, int localY)
    {
        return level5ResBound.Contains(new MapCoord(localX, localY));
    }
}
