using GKClient;
using UnityEngine;

/// <summary>
/// A talent's name, icon and lock.
/// </summary>
public class DragonTalentViewItem : MonoBehaviour
{
    public UILabel lblName;
    public UISprite icoTalent;
    public GameObject lockIco;

    public void SetData(DragonTalentVO talent)
    {
        lblName.text = talent.name;
        icoTalent.spriteName = talent.ico;
        lockIco.SetActive(talent.isLock);
    }
}
