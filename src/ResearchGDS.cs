/// <summary>
/// Research entry row holding ID, type, name and maximum level.
/// </summary>
public class ResearchGDS {
	public int ID;

	public int TYPE;

	public string NAME;

	public int MAX_LEVEL;
}
