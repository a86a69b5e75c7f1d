using System.Collections.Generic;

namespace Stat_DragonType
{
    /// <summary>
    /// A dragon skill; starValues holds the effect value of each star, from star 0 to the top star.
    /// </summary>
    public class DragonSkill
    {
        public string name;
        public string ico;
        public string effectName;
        public bool IsLock;
        public int reqLevel;
        public int Star;
        public float[] starValues;

        public bool HasMaxStar
        {
            get { return Star >= starValues.Length - 1; }
        }

        public float effectValue(int star)
        {
            return starValues[star];
        }

        public string GetReqDesc()
        {
            var args = new Dictionary<string, object>();
            args["level"] = reqLevel;
            return SELSAVIO.I18N.I18n.T("common.dragonskill.req", args);
        }
    }
}
