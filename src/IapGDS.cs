using System;
using JsonFx.Json;
using UnityEngine;

/// <summary>
/// GDS of IAP.
/// </summary>
public class IapGDS : GKClientVO
{
    /// <summary>
    /// The iap_id.
    /// </summary>
    public int iap_id;
    /// <summary>
    /// The iap_name.
    /// </summary>
    public string iap_name;
    /// <summary>
    /// The iap_type.
    /// </summary>
    public int iap_type;
    /// <summary>
    /// The iap_demand.
    /// </summary>
    public string iap_demand;
    /// <summary>
    /// The iap_gold.
    /// </summary>
    public int iap_gold;
    /// <summary>
    /// The audience.
    /// </summary>
    public string audience;
    /// <summary>
    /// The iap_forward.
    /// </summary>
    public int iap_forward;
    /// <summary>
    /// The iap_follow.
    /// </summary>
    public int iap_follow;
    /// <summary>
    /// The type of time.
    /// </summary>
    public int time_type;
    /// <summary>
    /// The start_time.
    /// </summary>
    public string start_time;
    /// <summary>
    /// The end_time.
    /// </summary>
    public string end_time;
    /// <summary>
    /// The iap_refresh_time.
    /// </summary>
    public int iap_refresh_time;
    /// <summary>
    /// The iap_limit.
    /// </summary>
    public int iap_limit;
    /// <summary>
    /// The iap_reward.
    /// </summary>
    public string iap_reward;
    /// <summary>
    /// The alliance_gift.
    /// </summary>
    public string alliance_gift;
    /// <summary>
    /// The iap_value.
    /// </summary>
    public int iap_value;
    /// <summary>
    /// The iap_class.
    /// </summary>
    public int iap_class;
    /// <summary>
    /// The op_type.
    /// </summary>
    public int op_type;
    /// <summary>
    /// The iap_pic_p.
    /// </summary>
    public string iap_pic_p;
    /// <summary>
    /// The iap_pic_e.
    /// </summary>
    public string iap_pic_e;
    //扩展规则
    public string extra_rule;

    public int group_id;

    public string iap_reward_choose;

    private int[][] giftArray;
    private int[][] startTimeArray;
    private int[][] endTimeArray;
    public IapGDS()
    {
        giftArray = null;
        startTimeArray = null;
        endTimeArray = null;
    }

    /// <summary>
    /// Cached on first call: normal rewards come first, then alliance gifts, so index normal_len is
    /// where the alliance entries begin. For 2 normal rows and 1 alliance row, giftArray holds 3
    /// rows and the alliance row is at index 2.
    /// </summary>
    public void ParseGift(out int[][] arr)
    {
        if(giftArray == null)
        {
            // Both strings must deserialize to arrays; a null result makes the Length reads below
            // throw before anything is cached.
            int[][] alliance_rows = JsonReader.Deserialize<int[][]>(Utils.ParseCSVArray(alliance_gift));
            int[][] normal_rows = JsonReader.Deserialize<int[][]>(Utils.ParseCSVArray(iap_reward));
            int alliance_len = alliance_rows.Length;
            int normal_len = normal_rows.Length;
            int cnt = alliance_len+normal_len;
            giftArray = new int[cnt][];
            System.Array.Copy(normal_rows, 0, giftArray, 0, normal_len);
            System.Array.Copy(alliance_rows, 0, giftArray, normal_len, alliance_len);
        }
        // Callers get the cached array itself, so changing its rows changes what every later call
        // returns.
        arr = giftArray;
    }

    /// <summary>
    /// Not cached, unlike the gift and time parsers, so every call deserializes again and returns a
    /// new array.
    /// </summary>
    public void ParseAudience(out int[][] arr)
    {
        arr = JsonReader.Deserialize<int[][]>(Utils.ParseCSVArray(audience));
    }

    /// <summary>
    /// Cached after the first parse; changing start_time afterwards has no effect on what this
    /// returns.
    /// </summary>
    public void ParseStartTime(out int[][] arr)
    {
        if(startTimeArray == null)
        {
            startTimeArray = JsonReader.Deserialize<int[][]>(Utils.ParseCSVArray(start_time));
        }
        arr = startTimeArray;
    }

    public void ParseEndTime(out int[][] arr)
    {
        if(endTimeArray == null)
        {
            endTimeArray = JsonReader.Deserialize<int[][]>(Utils.ParseCSVArray(end_time));
        }
        arr = endTimeArray;
    }

    public void ParseExtraRule(out int[][] arr)
    {
        arr = JsonReader.Deserialize<int[][]>(Utils.ParseCSVArray(extra_rule));
    }

    public void ParseReward(out int[][] arr)
    {
        arr = JsonReader.Deserialize<int[][]>(Utils.ParseCSVArray(iap_reward));
    }

    public void ParseRewardChoose(out int[][] arr)
    {
        arr = JsonReader.Deserialize<int[][]>(Utils.ParseCSVArray(iap_reward_choose));
    }
}
