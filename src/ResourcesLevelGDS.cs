/*
 * Per-level resource row; the item, rate and count lists stay as text.
 */
using JsonFx.Json;

public class ResourcesLevelGDS
{
	public int ID;

	public string TYPE;

	public int RESOURCE_TYPE;

	public int LEVEL;

	public int AMOUNT;

	public int RESOURCE_VALUE;

	public string ITEMID;

	public string RATE;

	public string ITEMNUMMIN;

	public string ITEMNUMMAX;

    public int[] itemIds
    {
        get
        {
            // ITEMID must itself be a JSON array such as "[3,5]"; wrapping yields "[[3,5]]" and
            // row 0 is returned, reparsed on every access.
            int[][] itemid = JsonReader.Deserialize<int[][]>("[" + ITEMID + "]");
            return itemid[0];
        }
    }

	public int MONSTER_ID;
}
