public enum BuildingConstants
{
    /// <summary>
    /// The negative values mark empty or absent slots. Real buildings start at 1.
    /// </summary>
    NONE = -2, //无
    GROUND = -1, //空地
    CASTLE = 1, //城堡
    WALLS = 2, //城墙
    WATCHTOWER = 3, //箭塔
    DEPOT = 4, //仓库
    BARRACKS = 5, //兵营
    STABLES = 6, //马房
    RANGE = 7, //射击场
    CHARIOT = 8, //战车厂
    MARKET = 9, //市场
    EMBASSY = 10, //大使馆
    BLACKSMITH = 11, //铁匠铺
    HALLOFWAR = 12, //军械库
    DRILLGROUNDS = 13, //训练场
    COLLEGE = 14, //学院
    HOSPITAL = 15, //医院
    FARM = 16, //农场
    LOGGINGCAMP = 17, //伐木场
    QUARRY = 18, //采石场
    MINE = 19, //矿井
    MILITARYTENT = 20, //行军帐篷
}

public enum BuildingState
{
    NORMAL = 0, //常规
    Idle = 1,  //待命
    Building = 2,  //修建中
}

public enum BuildingSubType
{
    CREATE = 1, // 建造 
    LEVELUP = 2, //升级
    DESTROY = 3, //拆除
}

public class BuildingVO
{
    public BuildingConstants type;
    public int level;
}
