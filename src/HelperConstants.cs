//小助手匹配检索类型(数值100以内是细化的活动id，不在此枚举定义，300以上是细化的其他id)
public enum HelperConstants
{
    /// <summary>
    /// MAX is an end marker. Values below 100 and above 300 are detail ids outside this enum.
    /// </summary>
    NONE    = 0,
    BUILDING = 1,   //建筑
    RESEARCH = 2,   //科技
    TRAIN    = 3,   //招募
    MARCH    = 4,   //行军
    EQUIPMENT = 5,  //锻造
    HOSPITAL = 6,   //治疗
    TRAP     = 7,   //陷阱
    MAX      = 8,
}
