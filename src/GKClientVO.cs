/// <summary>
/// Base of the value objects read from the data tables.
/// </summary>
public class GKClientVO
{
}
