public enum BuffSubTypeConstants
{
    /// <summary>
    /// Each group of hundreds is one buff family. Subtypes within a family count up from x01, for
    /// example TITLE_INC 1501 and TITLE_DEC 1502.
    /// </summary>
    PEACE_SHIELD        = 101,    //和平护罩
    GATHERER            = 201,    //GATHERER      <采集速度 
    MARCH_SIZE          = 301,    //MARCH_SIZE    <出征队列人数
    ATTACK              = 401,    //ATTACK        <所有部队攻击
    DEFENSE             = 402,    //DEFENSE       <防御力
    UPKEEP_REDUCTION    = 601,    //UPKEEP_REDUCTION <部队消耗减少
    ANTI_SCOUT          = 701,    //ANTI_SCOUT   <反侦察
    FAKE_ARMY           = 801,    //FAKE_ARMY    <伪军
    MONSTER_ATTACK      = 901,    //MONSTER_ATTACK <打野币产出增加
    HERO_XP             = 1001,   //HERO_XP        <英雄经验掉落
    WOOD                = 1101,   //WOOD           <木头
    FOOD                = 1201,   //FOOD           <食物
    STONE               = 1301,   //STONE          <石料
    ORE                 = 1401,   //ORE            <矿石
    TITLE_INC           = 1501,   // TITLE_INC     <累计称号点数加成
    TITLE_DEC           = 1502,   // TITLE_DEC     <累计称号点数减少
    SKIN_BUFF           = 1601,   // SKIN_BUFF     < 皮肤Buff
    DRAGON_BUFF         = 1701,   // DRAGON_BUFF   < 龙增益BUFF
}
