using System;

namespace GKClient
{
    public enum WorkerType
    {
        DRAGON_STAGE = 1,   //龙进化
    }

    /// <summary>
    /// A timed job of the city; endTime is when it ends, on the server clock.
    /// </summary>
    public class WorkerVO
    {
        public long id;
        public WorkerType type;
        public long endTime;

        /// <summary>
        /// The seconds left until endTime on the server clock; never below 0.
        /// </summary>
        public int Lefttime
        {
            get { return (int)Math.Max(0, endTime - Settings.ServerTime); }
        }
    }
}
