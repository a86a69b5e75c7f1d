using GKClient;
using Stat_DragonType;

namespace SELSAVIO.MVC
{
    /// <summary>
    /// A message sent through the Facade; mediators list the names they handle.
    /// </summary>
    public interface INotification
    {
        string Name { get; }
    }

    public class DefaultNotication : INotification
    {
        public DefaultNotication(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class DragonUpgradeNotication : DefaultNotication
    {
        public DragonVO dragon;
        public int gold;

        public DragonUpgradeNotication(DragonVO dragon, int gold, string name) : base(name)
        {
            this.dragon = dragon;
            this.gold = gold;
        }
    }

    /// <summary>
    /// Sent after a window has closed; ID is the closed window's id.
    /// </summary>
    public class CloseWindowNotication : DefaultNotication
    {
        public string ID;

        public CloseWindowNotication(string id) : base("CloseWindowNotication")
        {
            ID = id;
        }
    }

    /// <summary>
    /// Tells the game the SDK sign-in has finished.
    /// </summary>
    public class SDKNotification : DefaultNotication
    {
        public bool success;

        public SDKNotification(bool success) : base("SDKNotification")
        {
            this.success = success;
        }
    }

    public class IAPCompletedNotication : DefaultNotication
    {
        public IapGDS iap;

        public IAPCompletedNotication(string name, IapGDS iap) : base(name)
        {
            this.iap = iap;
        }
    }
}
