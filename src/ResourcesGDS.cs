/*
 * Resource type row with unlock level, weight and base hourly gathering speed.
 */
using JsonFx.Json;

public class ResourcesGDS
{
	public int ID;

	public string NAME;

	public int UNLOCK_LEVEL;

	public int WEIGHT;

	public int BASE_HOURLY_GETHERING_SPEED;
}
