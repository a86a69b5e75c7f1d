public enum ItemConstants
{
    HOT = 0,            //热点IP
    RESOURCE = 1,       //资源道具
    WAR = 2,            //战争道具
    BUFF = 3,           //Buff道具
    OTHER = 4,
}

public enum ItemQualityConstants
{
    /// <summary>
    /// MIN and MAX alias the end colours for range checks. Keep them equal to the first and last
    /// quality.
    /// </summary>
    MIN = 1,
    WHITE = 1,          //白色
    GREEN = 2,          //绿色
    BLUE = 3,           //蓝色
    PURPLE = 4,         //紫色
    RED = 5,            //红色
    ORANGE = 6,         //橘色
    MAX = 6,
}
