using UnityEngine;

public enum EquipClassConstants
{
    /// <summary>
    /// Each class id is its slot type times 100 plus 7001. For example, HELMETS 2 maps to 7201.
    /// </summary>
    MACE = 7101, //7101 权杖
    HELMET = 7201, //7201 头盔
    ARMOR = 7301, //7301 身甲
    LEGGINGS = 7401, //7401 腿饰
    BOOTS = 7501, //7501 靴子
    RING = 7601, //7601 戒指

}
