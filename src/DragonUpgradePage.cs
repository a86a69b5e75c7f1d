/*
 * Fills the upgrade tab's labels from a dragon and can hide its upgrade effect button.
 */
using GKClient;
using UnityEngine;

/// <summary>
/// The upgrade tab of the dragon panel.
/// </summary>
public class DragonUpgradePage : MonoBehaviour
{
    public UILabel lblLevel;
    public UILabel lblLimit;
    public GameObject effectUpgradeButton;

    public void SetData(DragonVO dragon)
    {
        // I18n.T gives back the key when the table has no row, so level 5 would show "common.lv5".
        lblLevel.text = SELSAVIO.I18N.I18n.T("common.lv") + dragon.level;
        lblLimit.text = SELSAVIO.I18N.I18n.T("common.dragonlimitlevel") + ": " + dragon.limitLevel;
    }

    public void hideEffectUpgradeButton()
    {
        effectUpgradeButton.SetActive(false);
    }
}
