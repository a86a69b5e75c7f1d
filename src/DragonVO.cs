using System;
using System.Collections.Generic;
using Stat_DragonType;

namespace GKClient
{
    /// <summary>
    /// The player's dragon as the server sends it; the fields take the server's names.
    /// </summary>
    public class DragonVO
    {
        public long id;
        public string DragonTypeName;
        public DragonStatus status;
        public int level;
        public long power;
        public int limitLevel;
        public int preLimitLevel;
        public int nextLimitLevel;
        public bool hasMaxLevel;
        public string stageName;
        public string nextStageName;
        public bool IsStagingNeedConfirm;
        public long stage_jw_id;
        public int upgradeGold;
        public int upgradeTime;
        public NeedItem NextNeedUpgradeItem;
        public DragonTalentVO talentVO;
        public List<DragonSkill> skills;
        public List<DragonTalentVO> talents;

        /// <summary>
        /// The love the server sent, at server time love_time.
        /// </summary>
        public int love;
        public long love_time;
        public int maxLoveValue;

        public class NeedItem
        {
            public int id;
            public string name;
            public int count;
        }

        /// <summary>
        /// The love sent, less what the server clock has taken since: dragon_love_time a second,
        /// dragon_traval_love_time while travelling; never below 0.
        /// </summary>
        public int loveValue
        {
            get
            {
                float perSecond = status == DragonStatus.TRAVALING ? GameConfigGDS.dragon_traval_love_time : GameConfigGDS.dragon_love_time;
                return Math.Max(0, (int)(love - (Settings.ServerTime - love_time) * perSecond));
            }
        }

        public bool HasMaxLimitLevel
        {
            get { return level >= limitLevel; }
        }

        public string talentName
        {
            get { return talentVO.name; }
        }

        public string talentDesc
        {
            get { return talentVO.desc; }
        }

        public string talentIco
        {
            get { return talentVO.ico; }
        }

        public List<DragonSkill> GetDragonSkillList()
        {
            return skills;
        }

        public List<DragonTalentVO> GetTalentList()
        {
            return talents;
        }
    }
}
