/// <summary>
/// Rune row with level, name, set and buff text, and rune power.
/// </summary>
public class RuneGDS
{
    public int RUNE_ID;
    public int LEVEL;
    public string NAME;
	public string RUNE_SET;
	public string BUFF;
	public int RUNE_POWER;
}
