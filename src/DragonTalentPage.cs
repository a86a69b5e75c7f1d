/*
 * Shows a dragon's talents as a fixed set of items with one selected, a description and a use
 * button. Each DragonTalentItem sends its talent up the hierarchy with SendMessageUpwards, which
 * reaches OnClickTalent on the page. SetData fills the items in order and reselects the last
 * chosen index, so a refresh keeps the selection.
 */
using UnityEngine;
using System.Collections.Generic;
using GKClient;
using SELSAVIO;

public class DragonTalentItem:MonoBehaviour{
	public DragonTalentViewItem item;
	public UILabel lblDesc;
    public UISprite icoSelect;
	public DragonTalentVO vo;
	public void SetData(int stage, DragonTalentVO talent)
	{
		vo = talent;
		item.SetData(talent);
		lblDesc.text = string.Empty;
	}

    public void OnClickItem()
    {
        // Unity delivers this to an OnClickTalent method on this object or an ancestor.
        SendMessageUpwards("OnClickTalent",vo);
    }

    public void Select()
    {
        icoSelect.gameObject.SetActive(true);
    }

    public void UnSelect() {
        icoSelect.gameObject.SetActive(false);
    }

}
public class DragonTalentPage : MonoBehaviour{
	public List<DragonTalentItem> itemList;
	public UILabel lblDesc;
	public UIButton btnUpgrade;
	public UILabel lblUpgrade;

	private DragonVO dragon;
    /// <summary>
    /// The id sent by OnClickUpgrade; it is set on each selection.
    /// </summary>
    private int currentTalentId;
    private int currentIndex = -1;

	public void SetData(DragonVO dragon)
	{
		this.dragon = dragon;
		
		var talentList = dragon.GetTalentList();
		for (int i = 0; i < itemList.Count; i++)
		{
			// Items get talents by position, so the talent list needs at least as many entries as
			// itemList.
			itemList[i].SetData(i + 1, talentList[i]);
		}
		lblDesc.text = SELSAVIO.I18N.I18n.T("common.dragontalent.desc");
		lblUpgrade.text = SELSAVIO.I18N.I18n.T("common.use");

        // -1 means nothing has been chosen yet, so the first talent is selected by default.
        if (currentIndex == -1)
        {
            currentIndex = 0;
        }
        OnClickTalent(talentList[currentIndex]);
	}
	
	public void OnClickUpgrade()
	{
        DragonProxy.Instance.UseDragonTalent(currentTalentId, dragon.id, 0);
	}

    public void OnClickTalent(DragonTalentVO vo)
    {    
        currentTalentId = vo.talent_id;

        // Use is disabled for a locked talent or one that still has time left.
        if (vo.isLock || vo.LeftTime > 0)
        {
            Utils.disabledButton(btnUpgrade);
        }
        else
        {
            Utils.enabledButton(btnUpgrade);
        }

        if (SELSAVIO.APP_VERSION.AppVersion.IS_ARABIC_VERSION)
        {
            // Label conversion is turned off because the text is already converted with GKRTL.
            lblDesc.rtlConvert = false;
            lblDesc.text = "[FFF843]" + GKRTL.Convert(vo.name + ": ") + "[-]\n" + GKRTL.MultilineConvert(lblDesc, vo.desc, lblDesc.width, null);
        }
        else
        {
            lblDesc.text = "[FFF843]" + vo.name + "[-]: " + vo.desc ;
        }
        int i = 0;
        foreach (var item in itemList)
        {
            // i counts only unmatched items before the match, so it equals the matched item's
            // position, e.g. a match at the third item gives 2.
            if (item.vo.talent_id == vo.talent_id)
            {
                currentIndex = i;
                item.Select();
            }
            else {
                item.UnSelect();
                i++;
            }
        
        }
    }

}
