/// <summary>
/// Per-level hero row holding XP required, power gain, stamina and combat stats, skill points, and
/// four REWARD_n with VALUEn field pairs.
/// </summary>
public class HeroGDS
{
	public int LEVEL;

	public long XP_REQUIRED;

	public long POWER_GAIN;

	public long STAMINA_MAX;

	public int ATTACK_DAMAGE;

	public int CRITICAL_CHANCE;

	public int CRITICAL_MULTIPLIER;

	public int MARCH_SPEED;

	public int SKILL_POINT;

	public int MONSTER_SKILL_POINT;

	public int REWARD_1;

	public int VALUE1;

	public int REWARD_2;

	public int VALUE2;

	public int REWARD_3;

	public int VALUE3;

	public int REWARD_4;

	public int VALUE4;
}
