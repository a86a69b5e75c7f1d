/*
 * Fills a GKListView with one DragonSkillItem per skill of the current dragon and opens the skill
 * upgrade dialog when a row's button is clicked. SetData must run before the list asks for rows,
 * since both the row count and the rows read skillList.
 */
using UnityEngine;
using System.Collections.Generic;
using Stat_DragonType;
using SELSAVIO;
using GKClient;

public class DragonSkillPage : MonoBehaviour 
{
	public GKListView listView;
	public DragonSkillItem itemTemplate;

	private DragonVO dragon;
	private List<DragonSkill> skillList;
	
	public void Awake()
	{
		// The list view pulls rows and counts through these two delegates, set once in Awake.
		listView.itemForRowAtIndexPath = GetItems;
		listView.numOfRows = GetCount;
    }

	public void SetData(DragonVO dragon)
	{
		this.dragon = dragon;
		skillList = this.dragon.GetDragonSkillList();
		listView.ReloadData();
	}

	private IListItem GetItems(GKListView listView, int index)
	{
		var item = listView.DequeueReusableItem(DragonSkillItem.TypeName) as DragonSkillItem;
		if (item == null)
		{
			item = listView.CreateNewItem(itemTemplate) as DragonSkillItem;
            // Subscribed only on newly created rows, so reused rows never get the handler twice.
            item.onClickUpgradeHandler += OnClickUpgrade;
           
		}
		item.SetData(skillList[index], dragon);
		return item;
	}

    private void OnClickUpgrade(DragonSkill skill) {
        var paramDict = new Dictionary<string, object>();
        paramDict["dragon"] = dragon;
        paramDict["skill"] = skill;

        // Passes the dragon and skill in a dictionary under "dragon" and "skill".
        GKFrameManager.Instance.Show("dragon_upgrade_skill_dialog", "dragon_upgrade_skill", paramDict,"smalldetailwindow");
    }

	private int GetCount(GKListView listView)
	{
		return skillList.Count;
	}
	
}
