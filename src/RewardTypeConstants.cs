/// <summary>
/// The first number of a reward or cost row.
/// </summary>
public enum RewardTypeConstants
{
    RESOURCE = 1,   //资源
}
