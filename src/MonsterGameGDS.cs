using JsonFx.Json;

public class MonsterGameGDS : GKClientVO
{
	/// <summary>
	///	UNION_BATTLE_CONSTANT_TYPE's ID
	/// </summary>
	public int monster_type;

	/// <summary>
	/// Unlock level.
	/// </summary>
	public int unlock_level;

	/// <summary>
	/// Cost for junior monster
	/// </summary>
	public int cost_junior;

	/// <summary>
	/// Cost for advanced monsters
	/// </summary>
	public int cost_advanced;

	/// <summary>
	/// Junior monster's HP
	/// </summary>
	public int hp_junior;

	/// <summary>
	/// Advanced monsters' HP
	/// </summary>
	public int hp_advanced;

	/// <summary>
	/// Damage of striking on junior monsters
	/// </summary>
	public int deduction_junior;

	/// <summary>
	/// Damage of striking on advanced monsters
	/// </summary>
	public int deduction_advanced;

	/// <summary>
	/// Rewards for display on popup.( Deserilize from JSON)
	/// </summary>
	public string rewards_display;

	/// <summary>
	/// Rewards for attacking on junior monsters (Per Strick on a Monster)
	/// </summary>
	public int rewards_junior;

	/// <summary>
	/// Rewards for atachking on advanced monsters (Per Strick on a Monster)
	/// </summary>
	public int rewards_advanced;

	/// <summary>
	/// Rewards for defeating a junior monster
	/// </summary>
	public int rewards_end_junior;

	/// <summary>
	/// Rewards for defeating a advanced monster
	/// </summary>
	public int rewards_end_advanced;

	/// <summary>
	/// The copy is shallow: the row arrays are shared with the deserialized result, and only the
	/// outer array is new.
	/// </summary>
	public void ParseRewardsDisplay(out int[][] arr)
	{
		int[][] rows = JsonReader.Deserialize<int[][]>(Utils.ParseCSVArray(rewards_display));
		int len = rows.Length;
		arr = new int[len][];
		System.Array.Copy(rows, 0, arr, 0, len);
	}
}
