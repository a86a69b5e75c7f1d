using UnityEngine;

public enum IAPTypeConstants {      //1=>特惠限购,2=>进阶礼包,3=>金币,4=>周卡,5=>月卡,6=>季卡,7=>年卡,8=>每日,9=>龙礼包,10=>基金
	SPECIAL    = 1,  //特惠限购
	ADVANCE    = 2,  //进阶礼包
	NORMAL     = 3,  //金币
	WEEK_CARD  = 4,  //周卡
	MONTH_CARD = 5,  //月卡
    QUARTER_CARD = 6, //季卡
    YEAR_CARD = 7,    //年卡
    DAILY = 8,        //每日特惠
    DRAGON_IAP = 9,     //龙礼包
    GROWTH_FUND_IAP = 10, //基金
    FUNCTION = 11,        //功能礼包

    /// <summary>
    /// Ids above 101 are client-defined and never come from the server.
    /// </summary>
    RANDOM = 99,        //随机

	// CUSTOM 101 以上的都是客户端自定义的IAP
}

/// <summary>
/// IAP的展现类型
/// </summary>
public enum IAPViewTypeConstants {
    ANY = 0,        //任意
    GIFT = 1,       //推荐礼包类型
    NORMAL = 2,     //普通展示
    FUNCTION = 3,   //功能礼包
}
