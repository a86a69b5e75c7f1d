/*
 * Display data and state flags for one dragon talent, filled from the server's dragon reply.
 */
namespace GKClient
{
    public class DragonTalentVO
    {
        public int talent_id;
        public string name;
        public string desc;
        public string ico;
        public bool isLock;
        public int LeftTime;
        public bool IsActive;
        public bool IsCoolDown;
    }
}
