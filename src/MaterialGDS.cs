/// <summary>
/// Material row with type, quality, weight and the ID it composes to.
/// </summary>
public class MaterialGDS
{
	public int MATERIAL_ID;

	public int MATERIAL_TYPE;

	public int MATERIAL_QUALITY;

	public int MATERIAL_WEIGHT;

	public int COMPOSE_TO_ID;
}
