/// <summary>
/// Scout cost row pairing a level with its food amount.
/// </summary>
public class ScoutCostGDS
{
	public int LEVEL;

	public int FOOD;
}
