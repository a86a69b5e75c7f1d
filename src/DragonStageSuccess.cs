/*
 * Shows the result of a dragon stage upgrade: stage and limit level before and after, the unlocked
 * talent icon, and a staged series of tween effects. SetData fills the labels and starts the
 * effects on timers: title and background at once, the first arrow and value after 0.35 s, the
 * second pair after 0.55 s, and the icon after 1 s. OK raises confirmUpgradeHandler with the
 * dragon id and then closes the window.
 */
using Stat_DragonType;
using System;
using SELSAVIO;
using SELSAVIO.MVC;
using GKClient;
using UnityEngine;

[RequireComponent(typeof(__RegisterMediator))]
[ContentID("dragon_stage_success")]
[RegisterAttribute(typeof(DragonStageSuccessMediator))]
public class DragonStageSuccess : GKContent
{
	/// <summary>
	/// Subscribed by DragonStageSuccessMediator, which sends the confirm request.
	/// </summary>
	public Action<long> confirmUpgradeHandler;

	public UILabel lblFromStatus;
	public UILabel lblToStatus;

	public UILabel lblFromLevel;
	public UILabel lblToLevel;

	public UILabel lblUnlockTalent;
	public UITexture icoTalent;

	public UIButton btnOK;
	public UILabel lblOK;


    public GameObject effectValue1;
    public GameObject effectIcon;
    public TweenColor effectTitle;
    public GameObject effectBack;
    public TweenPosition effectArrow;
    public TweenPosition effectArrow1;

	private DragonVO dragon;
	private DragonTalentVO talentVO;

	public void SetData(DragonVO dragon)
	{
		this.dragon = dragon;
		talentVO = this.dragon.talentVO;
		var talentList = this.dragon.GetTalentList();

		lblFromStatus.text = SELSAVIO.I18N.I18n.T("common.stage") + ": " + dragon.stageName;
		lblFromLevel.text = SELSAVIO.I18N.I18n.T("common.dragonlimitlevel") + ": " + dragon.limitLevel;

		// At maximum level the target stage and level show fixed texts instead of the next stage's
		// values.
		lblToStatus.text = this.dragon.hasMaxLevel ? SELSAVIO.I18N.I18n.T("common.dragonstage.3") : dragon.nextStageName;
        lblToLevel.text = this.dragon.hasMaxLevel ? SELSAVIO.I18N.I18n.T("common.max") : dragon.nextLimitLevel.ToString();

		lblUnlockTalent.text = SELSAVIO.I18N.I18n.T("common.dragon.unlocktalent");

		// The icon texture is set in a callback once it has loaded.
		ItemProxy.Instance.loadItemIconTexture2D(dragon.talentIco,
						delegate(Texture2D obj){
						icoTalent.mainTexture = obj;
				});


		lblOK.text = SELSAVIO.I18N.I18n.T("common.ok");

        playEffectTitle();
        playEffectBack();
        Invoke("playEffectArrow", 0.35f);
        Invoke("playEffectArrow1", 0.55f);
        Invoke("playEffectValue", 0.35f);
        Invoke("playEffectValue1", 0.55f);
        Invoke("playEffectIcon", 1f);
	}

    private void playEffectTitle() {
        effectTitle.gameObject.SetActive(true);
        effectTitle.ResetToBeginning();
        effectTitle.Play();
        Invoke("hideEffectTitle", 1f);
    }

    private void hideEffectTitle() {
        effectTitle.gameObject.SetActive(false);
    }

    private void playEffectBack() {
        effectBack.SetActive(true);
        // The background stays shown for 2.5 s, longer than any other effect.
        Invoke("hideEffectBack", 2.5f);
    }

    public void hideEffectBack() {
        effectBack.SetActive(false);
    }

    private void playEffectValue() {
        TweenScale scale =  lblFromStatus.GetComponent<TweenScale>();
        scale.ResetToBeginning();
        scale.Play();
    }

    private void playEffectValue1() {
        effectValue1.SetActive(true);
        UILabel value1Label = effectValue1.GetComponent<UILabel>();
        // Shows the limit-level gain, e.g. limitLevel 40 and preLimitLevel 30 give "+10".
        value1Label.text = "+" + (dragon.limitLevel - dragon.preLimitLevel);
        // Both tweens are reset before playing so they start from the beginning each time SetData
        // runs.
        TweenPosition tween =  effectValue1.GetComponent<TweenPosition>();
        tween.ResetToBeginning();
        tween.Play();

        TweenAlpha tweenAlpha = effectValue1.GetComponent<TweenAlpha>();
        tweenAlpha.ResetToBeginning();
        tweenAlpha.Play();

    }

    public void hideEffectValue1() {
        effectValue1.SetActive(false);

    }

    private void playEffectIcon() {
        effectIcon.SetActive(true);
        Invoke("hideEffectIcon", 1);
    }

    private void hideEffectIcon() {
        effectIcon.SetActive(false);
    
    }

    

    private void playEffectArrow() {
        effectArrow.ResetToBeginning(); 
        effectArrow.Play();
    }

    private void playEffectArrow1() {
        effectArrow1.ResetToBeginning();
        effectArrow1.Play();
 
    }



	public void OnClickOK()
	{
		confirmUpgradeHandler(dragon.id);
		window.CloseWindow();
	}


	public void ShowTooltip()
	{
		
		string tipText = string.Empty;
		// An active talent takes precedence over a cooling-down one; if neither, the tip has no
		// coloured status line before the description.
		if (talentVO.IsActive)
		{
			tipText = "[66FF71]" + SELSAVIO.I18N.I18n.T("common.dragontalent.activing") + "[-]";
		}
		else if (talentVO.IsCoolDown)
		{
			tipText = "[66FF71]" + SELSAVIO.I18N.I18n.T("common.dragontalent.cooldowning") + "[-]";
		}

		UIItemTip.Show(talentVO.name, tipText + "\n" + talentVO.desc, icoTalent.width, UICamera.current.GetComponent<Camera>().WorldToScreenPoint(icoTalent.transform.position), true);
	}
}
