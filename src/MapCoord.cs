/// <summary>
/// A tile's coordinate on the world map.
/// </summary>
public struct MapCoord
{
    public int x;
    public int y;

    public MapCoord(int x, int y)
    {
        this.x = x;
        this.y = y;
    }
}
