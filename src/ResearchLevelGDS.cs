/*
 * Per-level research row with costs, building and science prerequisites, XP and power rewards, and
 * effects; ParseCost gathers the time and four resource cost fields into a dictionary keyed by
 * CostConstants.
 */
using System.Collections.Generic;

public class ResearchLevelGDS {
	public int ID;

	public int TYPE;

	public string NAME;

	public int LEVEL;

	public int INSTANT_BUILD;

	public int COST_TIME;

	public int COST_FOOD;

	public int COST_WOOD;

	public int COST_STONE;

	public int COST_ORE;

	public int REQ_BUILDING1;

	public int REQ_BUILDING1_LV;

	public int REQ_SCIENCE1;

	public int REQ_SCIENCE1_LV;

	public int REQ_SCIENCE2;

	public int REQ_SCIENCE2_LV;

	public int REQ_SCIENCE3;

	public int REQ_SCIENCE3_LV;

	public int REWARD_XP;

	public int REWARD_POWER;

	public int EFFECT_1;

	public float EFFECT_1_VALUE;

	public string EFFECTS;

	public string UNLOCK;
		
	public void ParseCost(out System.Collections.Generic.Dictionary<CostConstants, int> _cost)
	{
		_cost = new Dictionary<CostConstants, int> ();
		// Only positive costs are added, so a level costing 0 wood has no COST_WOOD entry, and
		// callers must treat a missing key as zero.
		if (this.COST_TIME > 0) {
			_cost [CostConstants.COST_TIME] = this.COST_TIME;
		}
		if (this.COST_WOOD > 0)
		{
			_cost[CostConstants.COST_WOOD] = this.COST_WOOD;
		}
		if (this.COST_FOOD > 0)
		{
			_cost[CostConstants.COST_FOOD] = this.COST_FOOD;
		}
		if (this.COST_STONE > 0)
		{
			_cost[CostConstants.COST_STONE] = this.COST_STONE;
		}
		if (this.COST_ORE > 0)
		{
			_cost[CostConstants.COST_ORE] = this.COST_ORE;
		}
	}
}
