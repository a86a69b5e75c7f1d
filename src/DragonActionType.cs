/// <summary>
/// The numeric values are sent as action codes. Insert new ones only at the end.
/// </summary>
internal enum DRAGON_ACTION
{
    INCUBATE = 0,   //孵化
    TOUCH = 1,      //触摸
    TRAVEL = 2,     //寻宝
    TRAVEL_STOP = 3, //停止寻宝
    TALK = 4,       //对话
    CLAIM_TRAVEL_REWARD = 5,  //领取寻宝获得
    FEED = 6,       //喂食
    REAR = 7,       //饲养小龙
    RENAME = 8,      //重命名
    USE_EXP_INVENTORY = 9,  //使用经验石
    USE_STONE_INVENTORY = 10,//使用等级石

    UPGRADE_STAGE = 11,//进化
    APPLY_TALENT = 12,//配置技能
    UPGRADE_STAGE_CONFIRM = 13  //确认进化

}
public enum DRAGON_PROP
{
    UPGRADE = 0,   //升级
    SKILL = 1,      //技能
    TALENT = 2,      //天赋
}

public enum DragonStatus
{
    NONE = 0,
    EGG = 1,
    IDLE = 2, //没有任何任务的休息状态
    TRAVALING = 3,
    PREPARE = 4,
}

public enum DragonTravalRewardStatus
{
    NONE = 0,
    PENDING = 1,
    CLAIMED = 2,
}

public enum DragonRewardItemStatus
{
    PENDING = 0,
    CLAIMED = 1,
    EXPIRED = 2,
    WAIT = 3,
}

/// <summary>
/// These are talent ids, not small indexes, so they cannot index arrays.
/// </summary>
public enum DragonTalentType
{
    HARVEST = 610001,   //果实采摘
    GATHERING = 610002, //资源采集 
    DEPOT_PROTECT = 610003, //仓库保护 
}
