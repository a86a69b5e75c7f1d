namespace GKClient
{
    public enum WorkerType
    {
        DRAGON_STAGE = 1,   //龙进化
    }

    /// <summary>
    /// A timed job of the city; Lefttime is its time left in seconds.
    /// </summary>
    public class WorkerVO
    {
        public long id;
        public WorkerType type;
        public int Lefttime;
    }
}
