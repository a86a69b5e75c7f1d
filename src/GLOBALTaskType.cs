public enum GLOBALTaskType
{
    ALLIANCE_QUEST				= 1,	//联盟任务
    PERSONAL_QUEST				= 2,	//个人任务
    VIP_QUEST					= 3,	//vip任务
}
