using System.Collections.Generic;

/// <summary>
/// The player's city with its buildings.
/// </summary>
public class CityVO
{
    public List<BuildingVO> buildings = new List<BuildingVO>();

    public BuildingVO getCastleBuilding()
    {
        return buildings.Find(b => b.type == BuildingConstants.CASTLE);
    }
}
