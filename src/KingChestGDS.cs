/// <summary>
/// Row pairing a chest ID with CHEST_NUM; plain fields, no logic.
/// </summary>
public class KingChestGDS {
	public int CHEST_ID;
	public int CHEST_NUM;
}
