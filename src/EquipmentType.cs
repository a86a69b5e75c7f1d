public enum EquipTypeConstants
{
    WEAPONS = 1, //武器
    HELMETS = 2,//头盔
    ARMORS = 3,//护甲
    ARMOR_SET = 4,//全身甲
    FOOT_ARMOR = 5,//足甲
    ACCESSORIES = 6,//饰品
}

public enum EquipMainTypeConstants
{
    NORMAL = 0,//普通常规装备
    ACTIVITY = 1,//活动装备
    SUIT = 2, //套装
    PLAYER = 3,//角色装备
}
