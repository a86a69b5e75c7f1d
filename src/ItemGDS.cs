/// <summary>
/// Item row with type, value, prices kept as strings, unlock level, use flags, link fields and icon
/// names.
/// </summary>
public class ItemGDS
{
	public int ID;

	public int TYPE;

	public int VALUE;

	public string NAME;

	public string ORG_PRICE;

	public string STORE_PRICE;

	public string ALLIANCE_PRICE;

	public int UNLOCK_LEVEL;

	public int USEABLE;

	public int MULTIPLE_USE;

	public string LINK_FROM;

	public int LINK_NUM;

	public int HIDE_PACK;

	public string ICON_NAME;

    public string ICON_BG;
}
