/*
 * Level achievement row; ParseReward converts its REWARD text into int rows via
 * Utils.ParseCSVArray and JsonReader.
 */
using JsonFx.Json;

public class LevelAchievementGDS {
	public int ID;

	public int C_LEVEL;

	public int LOCATION;

	public int MISSION_TYPE;

	public int TYPE_TARGET;

	public int COUNT;

	public string REWARD;

	public void ParseReward (out int[][] arr)
	{
		arr = JsonReader.Deserialize<int[][]>(Utils.ParseCSVArray(REWARD));
	}
}
