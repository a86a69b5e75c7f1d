/*
 * A reusable list row for one dragon skill. SetData shows either the locked group with the unlock
 * requirement or the unlocked group with a row of stars. The upgrade button is hidden once the
 * skill is at its maximum star. A click passes the skill to onClickUpgradeHandler, and the tooltip
 * shows this rank's and the next rank's effect values.
 */
using System;
using GKClient;
using UnityEngine;
using Stat_DragonType;
using SELSAVIO;

public class DragonSkillItem : ViewListItem
{
	public static string TypeName = "DragonSkillItem";
	/// <summary>
	/// Matches TypeName, the key the skill page uses to dequeue reusable rows.
	/// </summary>
	public override string Type { get { return TypeName; } }
	/// <summary>
	/// Attached by DragonSkillPage when it creates the row; OnClickUpgrade calls it without a null
	/// check.
	/// </summary>
	public Action<DragonSkill> onClickUpgradeHandler;

	public UISprite skillIco;
    public GameObject lockGroup;
    public UILabel lblSkillName;
    public UILabel lblUnLockDesc;
	public GameObject unlockGroup;
    public UISprite[] stars;
	public UILabel lblUpgrade;
	public UIButton btnUpgrade;

	private DragonVO dragon;
	private DragonSkill skill;

	public void SetData(DragonSkill skill, DragonVO dragon)
	{
		this.dragon = dragon;
		this.skill = skill;

		var isLock = skill.IsLock;
        skillIco.spriteName = skill.ico;
        // The colour is reset first because the row is reused, and a locked skill shown earlier
        // would leave it grey.
        skillIco.color = Color.white;
        if (isLock)
        {
            skillIco.color = Color.gray;
            lockGroup.SetActive(true);
            unlockGroup.SetActive(false);
            lblSkillName.text = skill.name;
            lblUnLockDesc.text = skill.GetReqDesc();
            
        }
        else {
            lblSkillName.text = skill.name;
            lockGroup.SetActive(false);
            unlockGroup.SetActive(true);
            lblUpgrade.text = SELSAVIO.I18N.I18n.T("common.dragonstar");

            ShowStar(skill.Star);
        }

        // Checked whether or not the skill is locked.
        if (skill.HasMaxStar)
        {
            btnUpgrade.gameObject.SetActive(false);
        }
        else {
            btnUpgrade.gameObject.SetActive(true);
        }
	}

    /// <summary>
    /// Lights the first num sprites and shades the rest, e.g. num 2 with five stars gives two lit
    /// and three shaded.
    /// </summary>
    private void ShowStar(int num) {
        for (int i = 0; i < stars.Length; i++)
        {
            if (i < num)
            {
                stars[i].spriteName = "dragonskill_star";
            }
            else {
                stars[i].spriteName = "dragonskill_star_shadow";
            }
        }
    }

    public void OnClickUpgrade()
    {
        onClickUpgradeHandler(skill);
    }
    
    public void ShowTooltip()
    {
        string tipText = skill.effectName; 
        tipText = tipText + "\n";
       
        // Shows this rank's value, e.g. Star 2 shows effectValue(2), and the next line shows
        // effectValue(3) unless the skill is at its maximum.
        tipText = tipText + SELSAVIO.I18N.I18n.T("this.rank")+": +"+(skill.effectValue(skill.Star))+"%\n";
        if (skill.HasMaxStar)
        {
            tipText = tipText + SELSAVIO.I18N.I18n.T("common.max");
        }
        else {
            tipText = tipText + SELSAVIO.I18N.I18n.T("next.rank") + ": +" + (skill.effectValue(skill.Star+1))+"%";
        }
        // The tip is placed at the icon's screen position, found through the current UI camera.
        UIItemTip.Show(skill.name, tipText, skillIco.width, UICamera.current.GetComponent<Camera>().WorldToScreenPoint(skillIco.transform.position), true);

    }
}
