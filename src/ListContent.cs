namespace GameFramework
{
    /// <summary>
    /// The content a list row belongs to.
    /// </summary>
    public class ListContent
    {
    }
}
