/// <summary>
/// Localization row mapping the string key S_KEY to its text S_CONTENT.
/// </summary>
public class LocalizationGDS
{
	public string S_KEY;

	public string S_CONTENT;
}
