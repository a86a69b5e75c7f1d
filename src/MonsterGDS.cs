/*
 * Monster row whose BUILD_COST text is parsed into costs. Both ParseCost overloads turn braces
 * into brackets, deserialize the text as JSON int rows, and keep only rows whose first number is
 * RewardTypeConstants.RESOURCE. They return those rows either as a list of pairs or as a
 * dictionary keyed by CostConstants.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

public class MonsterGDS
{
	public int ID;

	public int TYPE;

	public int LEVEL;

	public int AVATAR;

	public string NAME;

	public int HP_MAX;

	public int LIFE_TIME;

	public int DEFENSE;

	public int STAMINA_COST;

	public int HP_PERCENT_H;

	public int HP_PERCENT_L;

	public int EXP_H;

	public int EXP_L;

	public string BUILD_COST;

	public string ITEM_DROP;

	public string RANDOM_DROP;

	public string H_NUM_DROP1;

	public string L_NUM_DROP1;

	public int H_PER_DROP1;

	public int L_PER_DROP1;
	public int MATERIAL_ID;
	public int MATERIAL_NUM;
	public int MATERIAL_RANDOM;

	public string ALLIANCE_GIFT;

	public int BUY_RADIUS;

	/// <summary>
	/// Replaces every { with [ and every } with ], so "{{1,2,3}}" becomes "[[1,2,3]]" for
	/// JsonReader; a null src throws NullReferenceException.
	/// </summary>
	private string ParseCSVArray(string src)
	{
		return src.Replace('{', '[').Replace('}', ']');
	}
	public void ParseCost(out System.Collections.Generic.List<int[]> _cost)
	{
		int[][] rows = JsonReader.Deserialize<int[][]>(ParseCSVArray(BUILD_COST));
		_cost = new System.Collections.Generic.List<int[]>();
		foreach (int[] arr in rows)
		{
            RewardTypeConstants rtp = (RewardTypeConstants)arr[0];
            switch (rtp)
            {
                case RewardTypeConstants.RESOURCE:
                    _cost.Add(new int[] { arr[1], arr[2] });
                    break;
            }
		}
	}


    public void ParseCost(out Dictionary<CostConstants, int> _cost)
    {
        int[][] rows = JsonReader.Deserialize<int[][]>(ParseCSVArray(BUILD_COST));
        _cost = new Dictionary<CostConstants, int>();
        foreach (int[] arr in rows)
        {
            RewardTypeConstants rtp = (RewardTypeConstants)arr[0];
            switch (rtp)
            {
                case RewardTypeConstants.RESOURCE:
                    // Dictionary.Add throws ArgumentException if two resource rows name the same
                    // cost type, whereas the list overload keeps both; rows shorter than three
                    // numbers throw IndexOutOfRangeException in either overload.
                    _cost.Add((CostConstants)arr[1], arr[2]);
                    break;
            }
        }
    }
}
