/*
 * Merchant station reward row holding fixed and random reward text; each Parse method converts its
 * field to int rows through Utils.ParseCSVArray and JsonReader.
 */
using JsonFx.Json;

public class MerchantStationRewardGDS {
	public int ID;

	public int REWARD_TIME;

	public string FIX_REWARD;

	public string RANDOM_REWARD;

	public void ParseFixReward (out int[][] arr) {
		arr = JsonReader.Deserialize<int[][]>(Utils.ParseCSVArray(FIX_REWARD));	
	}

	public void ParseRandomReward (out int[][] arr) {
		arr = JsonReader.Deserialize<int[][]>(Utils.ParseCSVArray(RANDOM_REWARD));	
	}
}
