public enum ALLIANCE_TECH_TYPE
{
    production = 1,
    battle = 2,
    other = 3,
}

public enum ALLIANCE_TECH_STATUS
{
    normal = 1,
    research = 2,
    researching = 3,
}

public enum FIRST_ATTR
{
    /// <summary>
    /// Value 2 is not used here.
    /// </summary>
    JOIN_ALLIANCE = 1,  //入盟权限
    OPEN_ALLIANCE = 3,  //公开权限
}

public enum AllianceTaskType
{
	BASE_QUEST		= 1,	//基础任务
	NORMAL_QUEST	= 2,	//普通任务
	UNUSUAL_QUEST	= 3,	//非常任务
	RARE_QUEST		= 4,	//稀有任务
	EXPERTS_QUEST	= 5,	//专家任务
	MASTER_QUEST	= 6,	//大师任务
	EPIC_QUEST		= 7,	//史诗任务
}

public enum AllianceTipConstants
{
	RALLY		= 1,	//集结
	HELP		= 2,	//帮助
	MEMBER		= 3,	//成员
	GIFT		= 4,	//礼物
	COMMENTS	= 5,	//评论
    BUILDING    = 6,    //联盟建筑
}


public enum AllianceBuildingType
{
    /// <summary>
    /// Resource sites are the only negative type. Real buildings start at 1.
    /// </summary>
    RESOOURCE_SITE = -1, //资源地
    CITY = 1,             //联盟城市
    FLAG = 2,             //联盟旗帜
    TOWER = 3,            //联盟箭塔
}

public enum AllianceHelpTypeConstants
{
    BUILDING = 0,   //帮助建造
    RESEARCH = 1,   //帮助研究
    HOSPITAL = 2,   //医疗士兵
    CASTLE_FIRE = 3,    //城堡着火
}
