//玩家聊天的分类等定义
using UnityEngine;

/// <summary>
/// NONE is -1, so SYSTEM gets 0 and each later member counts up by one. That makes MAXCOUNT 7, the
/// number of members from SYSTEM through CROSS.
/// </summary>
public enum CHAT_TYPE {
    NONE = -1,
    SYSTEM,
    KINGDOM,
    ALLIANCE,
    GROUP,
    PLAYER,
    ALLIANCE_DYNAMIC,
    CROSS,
    MAXCOUNT,
}

/// <summary>
/// After NONE, the implicit values are 1 and 2.
/// </summary>
public enum BLACK_LIST_CHANNEL {
    NONE = 0,
    MESSAGE,
    ALLIANCE,
}

public enum BLACK_LIST_SUBCHANNEL {
    NONE = 0,
    ALLIANCE_PLAYER,
    ALLIANCE_ALL,
}

public enum IOSInputType {
    KINGDOM_CHAT_INPUT = 0,        //王国聊天栏
    ALLIANCE_CHAT_INPUT = 1,       //联盟聊天栏
    MESSAGE_INPUT = 2,             //邮件发件栏
}

public enum ITEM_DISPLAY_ATTR {
    BACKPACK = 0,       //替换道具领取界面的显示属性（隐藏的.数量，替换为背包中的数量.背包中无该道具就不显示）
}
