using JsonFx.Json;
using System;

// Random pack's group item form GDS.
public class IapRandomGDS : GKClientVO
{
	public int GROUP_ID;
	public string IAP_ID_LIST;
	public int REFRESH_TIME;
	public int REFRESH_WEIGHT;
	/// <summary>
	/// Parse the id list.
	/// </summary>
	/// <param name="arr">The list of IAP id.</param>
	public void ParseIDList(out int[] arr)
	{
		arr = JsonReader.Deserialize<int[]>(IAP_ID_LIST);
	}
}
