/*
 * Lists what the next dragon stage requires and lets the player start it. SetData marks the
 * limit-level and item requirements as met or unmet, loads the talent that will unlock, and shows
 * the gold cost and the timed duration. Both buttons are enabled only when both requirements are
 * met, and either one passes the dragon and a gold amount to upgradeHandler.
 */
using Stat_DragonType;
using SELSAVIO;
using SELSAVIO.MVC;
using GKClient;
using UnityEngine;
using System;

[RequireComponent(typeof(__RegisterMediator))]
[ContentID("dragon_stage_view")]
[RegisterAttribute(typeof(DragonStageViewMediator))]
public class DragonStageView : GKContent
{
	/// <summary>
	/// The int is the gold spent: upgradeGold for an instant upgrade, 0 for a timed one.
	/// </summary>
	public Action<DragonVO, int> upgradeHandler;

	public UILabel lblTitle;
	public UILabel lblLevelTitle;
	public UISprite levelIco;
	public UILabel lblSoulTitle;
	public UISprite soulIco;
	public UILabel lblTalent;
	public UITexture effectIco;
	public UILabel lblEffectDesc;
	public UIButton btnInstantUpgrade;
	public UILabel lblInstantUpgrade;
	public UILabel lblInstantUpgradeCount;
	public UIButton btnUpgrade;
	public UILabel lblUpgrade;
	public UILabel lblUpgradeTime;
	
	private DragonVO dragon;
	
	public void SetData(DragonVO dragon)
	{
		this.dragon = dragon;
		lblTitle.text = SELSAVIO.I18N.I18n.T("common.dragonstage.req");
		lblLevelTitle.text = dragon.DragonTypeName + ": " + SELSAVIO.I18N.I18n.T("common.lv") + dragon.limitLevel;
		var isOkLevel = dragon.HasMaxLimitLevel;
		// One sprite marks a met requirement and the other an unmet one; MakePixelPerfect resizes
		// the icon to the new sprite.
		levelIco.spriteName = isOkLevel ? "gou" : "cha";
		levelIco.MakePixelPerfect();
		
		var item = dragon.NextNeedUpgradeItem;
		lblSoulTitle.text = item.name + ": " + item.count;
		// Met when the player holds at least the needed count, e.g. needing 5 while holding 3 is
		// unmet and disables both buttons.
		var isOkSoul = item.count <= ItemProxy.Instance.getPlayerItemCount(item.id);
		soulIco.spriteName = isOkSoul ? "gou" : "cha";
		soulIco.MakePixelPerfect();
		
		lblTalent.text = SELSAVIO.I18N.I18n.T("common.dragon.unlocktalent");
		ItemProxy.Instance.loadItemIconTexture2D(dragon.talentIco,
												 delegate(Texture2D obj){
			effectIco.mainTexture = obj;
		});
		
		lblEffectDesc.text = dragon.talentName;
		
		lblInstantUpgrade.text = SELSAVIO.I18N.I18n.T("common.instantevolve");
		lblInstantUpgradeCount.text = ExtraMethods.FormatWithComma(dragon.upgradeGold);
		
		lblUpgrade.text = SELSAVIO.I18N.I18n.T("common.evolve");
		lblUpgradeTime.text = Formatter.FormatTime(dragon.upgradeTime, false);

        if (isOkSoul && isOkLevel)
        {
            Utils.enabledButton(btnUpgrade);
            Utils.enabledButton(btnInstantUpgrade);
        }
        else {
            Utils.disabledButton(btnUpgrade);
            Utils.disabledButton(btnInstantUpgrade);
        }

	}
	
	public void OnClickInstant()
	{
		// Without enough gold the window just closes and no upgrade is requested.
		if (PlayerProxy.Instance.HasEnoughGold(dragon.upgradeGold, true))
		{
			upgradeHandler(dragon, dragon.upgradeGold);
		}
		else
		{
			window.CloseWindow();
		}
	}
	
	public void OnClickUpgrade()
	{
		upgradeHandler(dragon, 0);
	}
	
	public void ShowTooltip()
	{
		
		UIItemTip.Show(dragon.talentName, dragon.talentDesc, effectIco.width, UICamera.current.GetComponent<Camera>().WorldToScreenPoint(effectIco.transform.position), true);
	}
}
