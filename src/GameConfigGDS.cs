/*
 * Exposes game tuning values kept in a table that GDSManager.Instance.gameconfigGDS maps from
 * integer keys to strings. The integer constants name the keys. Each static property checks
 * ContainsKey, then reads the string and converts it with Convert.ToInt32, Convert.ToInt64 or
 * float.Parse, or returns it as text; when the key is absent it returns a hard-coded default.
 * Getters query the manager on every access and cache nothing, so they reflect whatever table is
 * loaded at that moment. is_random_gift alone also reads the player's castle level from CityProxy.
 */
using System;
using System.Globalization;
using JsonFx.Json;

public class GameConfigGDS
{
	/// <summary>
	/// ID, KEY and CONTENT describe one entry as an instance; none of the static properties below
	/// read these fields, they go through the manager's table instead.
	/// </summary>
	public int ID;

	public string KEY;

	public string CONTENT;

	/// <summary>
	/// The only string key constant here; every other constant is an int passed to the table's
	/// ContainsKey and indexer.
	/// </summary>
	public const string GAME_CURRENT_VERSION = "game_current_version";

	/// <summary>
	/// Key values are not declared in numeric order (104016 appears after 120017, 145000 after
	/// 160001), so check a new number against all the others before adding it, since two constants
	/// with one value would read the same entry.
	/// </summary>
	public const int STORE_DOWNLOAD_URL = 101001;

	public const int STORE_DOWNLOAD_URL_GOOGLEPLAY = 101002;

	public const int ALLIANCE_JOIN_GOLD = 101004;

	public const int BASE_MARCH_SPEED = 101005;

	public const int SPY_MARCH_SPEED_MULTIPLER = 101006;

	public const int TRINING_VOLUME = 101008;

	public const int STAMINA_RECOVERY = 101009;

	public const int REFRESH_MISSION_QUEST = 101010;

	public const int RESOURCEHELP_MARCH_SPEED_MULTIPLIER = 101011;

	public const int BOOKMARK_MAX = 101013;

	public const int CITYDEFENSE_REPAIR = 102001;

	public const int CITYDEFENSE_TIME = 102002;

	public const int CITY_FIRE_LOSS_DEFENSE_TIME = 102005;

	public const int CITY_OUTFIRE_GOLD = 102006;

	public const int EXPLORE_POINTS_MAX = 103001;

	public const int EXPLORE_POINTS_RECOVERY_PER_SECOUND = 103002;

	public const int EXPLORE_POINTS_COST_PER_TILE = 103003;

	public const int ALLIANCE_MEMBERS_MAX = 104007;

	public const int WISHTREE_LIMIT_LEVEL = 104009;

	public const int LEADER_BORDER_LIMIT_LEVEL = 104010;

	public const int RATING_POPUP_COUNTER = 104011;

	public const int RESTART_GAME_TIME = 104012;

	public const int OPEN_HELPER_LEVEL = 104013;

	public const int SHOW_BROAD_CAST_SECOND = 106001;

	public const int ADVISER_TIME = 106005;

	public const int WISHTREE_FTE_LEVEL = 107001;

	public const int VIP_FTE_LEVEL = 107002;

	public const int MARKET_FTE_LEVEL = 107003;

	public const int EMBASSY_FTE_LEVEL = 107004;

	public const int BLACKSMITH_FTE_LEVEL = 107005;

	public const int HALLOFWAR_FTE_LEVEL = 107006;

	public const int LEADERBOARD_FTE_LEVEL = 107007;

	public const int WISH_TREE_RATIO = 108001;

	public const int THRONE_MARCH_SPEED = 109007;

	public const int RANDOM_IAP_IS_OPEN = 110002;

	public const int REQ_ALLIANCE_NUMBER = 120001;

	public const int REQ_ALLIANCE_POWER = 120002;

	public const int REQ_ALLIANCE_TECH_LEVEL = 120003;

	public const int REDUCE_ALLIANCE_BUILDING_COE = 120004;

	public const int AGAIN_ALLIANCE_BUILDING_VALUE_COE = 120005;

	public const int FIRST_ALLIANCE_BUILDING_VALUE_COE = 120006;

	public const int UNLOCK_FLAG_NUM = 120007;

	public const int GOLD_DONATION_CASTLE_LEVEL = 120008;

	public const int TIME_COOL_DOWN_GOLD = 120009;

	public const int GOLD_FORMULA_FIRST = 130001;

	public const int GOLD_FORMULA_SECOND = 130002;

	public const int GOLD_FORMULA_PERCENT_LIMIT = 130003;

	public const int ALLIANCE_TOWER_LIMIT_LEVEL = 120011;

	public const int ALLIANCE_RESOURCE_UPPER_LIMIT = 120012;

	public const int ALLIANCE_RESOURCE_LOYALTY = 120013;

	public const int REQ_ALLIANCE_TOWER_TECH = 120017;

	public const int WHEELGAME_UNLOCK_LEVEL = 104016;

	public const int UI_BLUR_EFFECT_SWITCH = 140011;

	public const int DRAGON_LOVE_TIME = 150001;

	public const int DRAGON_TRAVAL_LOVE_TIME = 150002;

	public const int DRAGON_TRAVAL_ITEMS = 150006;

	public const int DAILY_IAP_SWITCH = 160001;

	public const int OPEN_CROSS_LEVEL = 145000;

	public const int SILVER_CHEST_NEED_GOLD = 160002;

	public const int GOLD_CHEST_NEED_GOLD = 160003;

	public const int GROWTH_FOUND_MULTY = 160004;

	public const int GEM_COMPOSITE_PROBABILITY = 170001;

	public const int GEM_RANDOM_SOCKET = 170002;

    public const int RUNE_UNLOCK_LEVEL = 104017;

//	Silver chest must get times
	public const int SILVER_CHEST_MUST_GET_TIMES = 140012;
	//Gold chest must get times
	public const int GOLD_CHEST_MUST_GET_TIMES = 140013;

	public const int EQUIP_SET_UNLOCK_LEVEL = 140018;

	public const int ANDROID_LOW_MEM = 170004;
	/// <summary>
	/// Every *_fte_level getter follows one pattern: a stored "6" comes back as 6, a missing key
	/// gives 4, and non-numeric text such as "6.5" makes Convert.ToInt32 throw FormatException
	/// instead of falling back.
	/// </summary>
	public static int wishtree_fte_level 
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (WISHTREE_FTE_LEVEL)) {
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS [WISHTREE_FTE_LEVEL]);
			} 
			return 4;
		}
	}

	public static int vip_fte_level 
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (VIP_FTE_LEVEL)) {
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS [VIP_FTE_LEVEL]);
			} 
			return 4;
		}
	}

	public static int market_fte_level 
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (MARKET_FTE_LEVEL)) {
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS [MARKET_FTE_LEVEL]);
			} 
			return 4;
		}
	}

	public static int embassy_fte_level 
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (EMBASSY_FTE_LEVEL)) {
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS [EMBASSY_FTE_LEVEL]);
			} 
			return 4;
		}
	}

	public static int blacksmith_fte_level 
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (BLACKSMITH_FTE_LEVEL)) {
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS [BLACKSMITH_FTE_LEVEL]);
			} 
			return 4;
		}
	}

	public static int hallofwar_fte_level 
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (HALLOFWAR_FTE_LEVEL)) {
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS [HALLOFWAR_FTE_LEVEL]);
			} 
			return 4;
		}
	}

	public static int leaderboard_fte_level 
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (LEADERBOARD_FTE_LEVEL)) {
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS [LEADERBOARD_FTE_LEVEL]);
			} 
			return 4;
		}
	}

	public static int wheelgame_unlock_level 
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (WHEELGAME_UNLOCK_LEVEL)) {
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS [WHEELGAME_UNLOCK_LEVEL]);
			} 
			// Unlike the FTE levels, a missing key here gives 0, not 4.
			return 0;
		}
	}

	public static int bookmark_max
	{  
		get 
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey(BOOKMARK_MAX))
			{
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS[BOOKMARK_MAX]);
			}
			return 100;
		}
	}

	/// <summary>
	/// True only when the castle level is strictly greater than the stored threshold: with a stored
	/// "5", level 6 gives true and level 5 gives false; with the key missing the threshold stays 0,
	/// so any castle of level 1 or more qualifies.
	/// </summary>
	public static bool is_random_gift
	{
		get
		{
			int isOpen = 0;
			if(GDSManager.Instance.gameconfigGDS.ContainsKey(RANDOM_IAP_IS_OPEN))
			{
				isOpen = Convert.ToInt32(GDSManager.Instance.gameconfigGDS[RANDOM_IAP_IS_OPEN]);
			}

			int castleLevel = 0;
			// Any exception from the CityProxy chain is only logged and leaves castleLevel at 0,
			// so the result is then false for any threshold of 0 or more.
			try
			{
				castleLevel = CityProxy.Instance.City.getCastleBuilding().level;
			}
			catch(Exception e)
			{
				UnityEngine.Debug.Log (e.Message);
			}
			return castleLevel > isOpen;
		}
	}

	public static int req_alliance_member_count 
	{
		get { 
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (REQ_ALLIANCE_NUMBER)) {
				return Convert.ToInt32( GDSManager.Instance.gameconfigGDS [REQ_ALLIANCE_NUMBER]);
			}
			return 60;
		}
	}

	/// <summary>
	/// Read with Convert.ToInt64, so stored values beyond int range still parse, unlike the int
	/// getters; the fallback is 10,000,000.
	/// </summary>
	public static long req_alliance_power 
	{
		get {
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (REQ_ALLIANCE_POWER)) {
				return Convert.ToInt64( GDSManager.Instance.gameconfigGDS [REQ_ALLIANCE_POWER]);
			}
			return 10000000;
		}
	}

	public static int req_alliance_tech_level 
	{
		get {
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (REQ_ALLIANCE_TECH_LEVEL)) {
				return Convert.ToInt32( GDSManager.Instance.gameconfigGDS [REQ_ALLIANCE_TECH_LEVEL]);
			}
			return 20;
		}
	}

	public static int req_alliance_tower_tech_level 
	{
		get {
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (REQ_ALLIANCE_TOWER_TECH)) {
				return Convert.ToInt32( GDSManager.Instance.gameconfigGDS [REQ_ALLIANCE_TOWER_TECH]);
			}
			return 20;
		}
	}

	/// <summary>
	/// Parsed as an int while the two value_coe settings below are floats, so a stored "0.5" for
	/// this key throws FormatException rather than rounding.
	/// </summary>
	public static int reduce_alliance_building_coe
	{
		get {
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (REDUCE_ALLIANCE_BUILDING_COE)) {
				return Convert.ToInt32( GDSManager.Instance.gameconfigGDS [REDUCE_ALLIANCE_BUILDING_COE]);
			}
			return 3;
		}
	}

	/// <summary>
	/// The float getters parse with CultureInfo.InvariantCulture so that "0.4" reads as 0.4
	/// whatever the device locale; a stored value written with a comma decimal separator would not
	/// read as 0.4.
	/// </summary>
	public static float again_alliance_building_value_coe
	{
		get {
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (AGAIN_ALLIANCE_BUILDING_VALUE_COE)) {
				return float.Parse( GDSManager.Instance.gameconfigGDS [AGAIN_ALLIANCE_BUILDING_VALUE_COE], CultureInfo.InvariantCulture);
			}
			return 0.4f;
		}
	}

	public static float first_alliance_building_value_coe
	{
		get {
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (FIRST_ALLIANCE_BUILDING_VALUE_COE)) {
				return float.Parse( GDSManager.Instance.gameconfigGDS [FIRST_ALLIANCE_BUILDING_VALUE_COE], CultureInfo.InvariantCulture);
			}
			return 0.1f;
		}
	}

	/// <summary>
	/// Returns the stored text unparsed, and the fallback is also a literal list string, so callers
	/// parse either form themselves.
	/// </summary>
	public static string unlock_flag_num
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey (UNLOCK_FLAG_NUM))
			{
				return   GDSManager.Instance.gameconfigGDS [UNLOCK_FLAG_NUM].ToString() ;
			}
			return "[{1,6}]";
		}
	}

	public static int gold_donation_castle_level
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey (GOLD_DONATION_CASTLE_LEVEL))
			{
				return Convert.ToInt32( GDSManager.Instance.gameconfigGDS [GOLD_DONATION_CASTLE_LEVEL] );
			}
			return 10;
		}
	}

	public static int time_cool_down_gold
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey (TIME_COOL_DOWN_GOLD))
			{
				return Convert.ToInt32( GDSManager.Instance.gameconfigGDS [TIME_COOL_DOWN_GOLD] );
			}
			return 10;
		}
	}

	public static int alliance_members_max
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey (ALLIANCE_MEMBERS_MAX))
			{
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS[ALLIANCE_MEMBERS_MAX]);
			}
			return 50;
		}
	}

	/// <summary>
	/// gold_formula_first is an int while gold_formula_second is a float with a negative fallback
	/// of -0.16, so the two keys need different stored formats.
	/// </summary>
	public static int gold_formula_first
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey (GOLD_FORMULA_FIRST))
			{
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS[GOLD_FORMULA_FIRST]);
			}
			return 190;
		}
	}

	public static float gold_formula_second
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey (GOLD_FORMULA_SECOND))
			{
				return float.Parse(GDSManager.Instance.gameconfigGDS[GOLD_FORMULA_SECOND], CultureInfo.InvariantCulture);
			}
			return -0.16f;
		}
	}

	public static float stamina_recovery
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (STAMINA_RECOVERY)) 
			{
                    return float.Parse(GDSManager.Instance.gameconfigGDS[STAMINA_RECOVERY], CultureInfo.InvariantCulture);
			} 
			return 0.0694f;
		}
	}

	public static int gold_formula_percent_limit
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey (GOLD_FORMULA_PERCENT_LIMIT))
			{
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS[GOLD_FORMULA_PERCENT_LIMIT]);
			}
			return 40;
		}
	}

	public static bool ui_blur_effect_switch
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (UI_BLUR_EFFECT_SWITCH))
                {
                    // Only a stored value equal to 1 enables the effect; 0, 2 or any other number
                    // disables it, while a missing key leaves it enabled.
                    return Convert.ToInt32(GDSManager.Instance.gameconfigGDS[UI_BLUR_EFFECT_SWITCH]) == 1 ? true : false;
                }
                return true;
        }
    }

	public static float dragon_love_time
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (DRAGON_LOVE_TIME))
			{
				return float.Parse(GDSManager.Instance.gameconfigGDS[DRAGON_LOVE_TIME], CultureInfo.InvariantCulture);
			}
			return 0.0025f;
		}
	}

	public static float dragon_traval_love_time
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (DRAGON_TRAVAL_LOVE_TIME))
			{
				return float.Parse(GDSManager.Instance.gameconfigGDS[DRAGON_TRAVAL_LOVE_TIME], CultureInfo.InvariantCulture);
			}
			return 0.0075f;
		}
	}

	/// <summary>
	/// This getter and the two gem getters return the raw text, or string.Empty when the key is
	/// absent, so callers must handle an empty string before parsing it.
	/// </summary>
	public static string dragon_traval_items
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (DRAGON_TRAVAL_ITEMS))
			{
				return GDSManager.Instance.gameconfigGDS [DRAGON_TRAVAL_ITEMS];
			}
			return string.Empty;
		}
	}

	public static bool daily_iap_switch
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey (DAILY_IAP_SWITCH))
			{
                    // Same == 1 rule as ui_blur_effect_switch, but here a missing key means off.
                    return Convert.ToInt32(GDSManager.Instance.gameconfigGDS[DAILY_IAP_SWITCH]) == 1;
			}
			return false;
		}
	}
	/// <summary>
	/// Both chest prices fall back to int.MaxValue, so with the key missing no int amount below
	/// int.MaxValue reaches the price.
	/// </summary>
	public static int sliver_chest_gold
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey (SILVER_CHEST_NEED_GOLD))
			{
				return Convert.ToInt32( GDSManager.Instance.gameconfigGDS [SILVER_CHEST_NEED_GOLD] );
			}
			return int.MaxValue ;
		}
	}

	public static int gold_chest_gold
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey (GOLD_CHEST_NEED_GOLD))
			{
				return Convert.ToInt32( GDSManager.Instance.gameconfigGDS [GOLD_CHEST_NEED_GOLD] );
			}
			return int.MaxValue ;
		}
	}

	public static string gem_composite_probability
	{
		get{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey(GameConfigGDS.GEM_COMPOSITE_PROBABILITY))
			{
				return GDSManager.Instance.gameconfigGDS[GameConfigGDS.GEM_COMPOSITE_PROBABILITY];
			}
			return string.Empty;
		}
	}

	public static string gem_random_socket
	{
		get{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey(GameConfigGDS.GEM_RANDOM_SOCKET))
			{
				return GDSManager.Instance.gameconfigGDS[GameConfigGDS.GEM_RANDOM_SOCKET];
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// The three wall getters read CITYDEFENSE_REPAIR, CITYDEFENSE_TIME and
	/// CITY_FIRE_LOSS_DEFENSE_TIME despite their different property names, and each defaults to 10.
	/// </summary>
	public static int wall_repair_raise
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (CITYDEFENSE_REPAIR)) 
			{
				return Convert.ToInt32 (GDSManager.Instance.gameconfigGDS [CITYDEFENSE_REPAIR]);
			} 
			return 10;
		}
	}

	public static int wall_repair_time
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (CITYDEFENSE_TIME)) 
			{
				return Convert.ToInt32 (GDSManager.Instance.gameconfigGDS [CITYDEFENSE_TIME]);
			} 
			return 10;
		}
	}

	public static int wall_fire_time
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (CITY_FIRE_LOSS_DEFENSE_TIME)) 
			{
				return Convert.ToInt32 (GDSManager.Instance.gameconfigGDS [CITY_FIRE_LOSS_DEFENSE_TIME]);
			} 
			return 10;
		}
	}

	/// <summary>
	/// Returned as text rather than an int, with "50" as the fallback, so callers convert it
	/// themselves.
	/// </summary>
	public static string wall_out_fire_gold
	{
		get
		{
			if (GDSManager.Instance.gameconfigGDS.ContainsKey (CITY_OUTFIRE_GOLD)) 
			{
				return GDSManager.Instance.gameconfigGDS [CITY_OUTFIRE_GOLD];
			} 
			return "50";
		}
	}

	public static int rune_unlock_level
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey (RUNE_UNLOCK_LEVEL))
			{
				return Convert.ToInt32( GDSManager.Instance.gameconfigGDS [RUNE_UNLOCK_LEVEL] );
			}
			return 15;
		}
	}

	public static int growth_found_multy
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey (GROWTH_FOUND_MULTY))
			{
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS[GROWTH_FOUND_MULTY]);
			}
			return 5;
		}
	}

	public static int silver_chest_must_get_times
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey(SILVER_CHEST_MUST_GET_TIMES)){
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS[SILVER_CHEST_MUST_GET_TIMES]);
			}
			return 10;
		}
	}

	public static int gold_chest_must_get_times
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey(GOLD_CHEST_MUST_GET_TIMES)){
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS[GOLD_CHEST_MUST_GET_TIMES]);
			}
			return 10;
		}
	}

	public static int equip_set_unlock_level
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey(EQUIP_SET_UNLOCK_LEVEL)){
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS[EQUIP_SET_UNLOCK_LEVEL]);
			}
			return 15;
		}
	}

	/// <summary>
	/// Low version android mem size for rescue confirm
	/// </summary>
	/// <value>The android low mem.</value>
	public static long android_low_mem
	{
		get
		{
			if(GDSManager.Instance.gameconfigGDS.ContainsKey(ANDROID_LOW_MEM))
			{
				// The property is a long, but the value goes through Convert.ToInt32, so a stored
				// number outside int range throws OverflowException; the result is widened to long
				// only afterwards.
				return Convert.ToInt32(GDSManager.Instance.gameconfigGDS[ANDROID_LOW_MEM]);
			}
			return 400;
		}
	}
}
