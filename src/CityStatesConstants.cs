public enum CityStatesConstants
{
    NONE = -1,
    WARNING = 1,                //警戒
    BURNING = 2,                //敌军入侵
    PROTECT = 3,                //新手保1
    REINFORCE_TROOPS = 4,       //联盟回防保
    REINFORCE_RES = 5,          //资源回防保2
    /// <summary>
    /// Value 24 stands apart from the 1 to 5 sequence.
    /// </summary>
    CITY_FINISH_NEW_USER_PROTECT = 24,      //城建新手状态
}
