public enum ACTIVITY_TYPE
{
    SOLO = 1, //个人活动
    ALLIANCE = 2, //联盟活动
	KINGDOM = 3,  //王国活动
    PRE = 4,      //预告

    /// <summary>
    /// This value sits far above the live types so that it cannot collide with them.
    /// </summary>
    OBSOLETE_PRE = 1000,
}
