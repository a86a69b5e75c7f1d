/// <summary>
/// Row pairing an attack streak level with its attack bonus rate.
/// </summary>
public class HeroAttackStreakGDS
{
	public int ATTACK_STREAK_LEVEL;

	public int ATTACK_BONUS_RATE;
}
