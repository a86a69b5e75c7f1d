using GKClient;
using UnityEngine;

/// <summary>
/// What stands on a map cell: its object, which moves, and the effects played on it.
/// </summary>
public class HexCellDataLayer : MonoBehaviour
{
    public Renderer tile;
    public TweenPosition objectTween;
    public GameObject teleportEffect;
    public GameObject allianceBuildingEffect;
    public GameObject invokeAllianceBuildingEffect;
    public GameObject castleState;
    public UILabel lblProgress;
    public MapCellVO vo;
    public int monsterState;
    public MapCoord monsterFrom;

    public void Show(MapCellVO vo)
    {
        this.vo = vo;
        gameObject.SetActive(true);
        objectTween.gameObject.SetActive(true);
    }

    public void UpdateColor(Color color)
    {
        tile.material.color = color;
    }

    /// <summary>
    /// Raises the object by height (state 1) or sets it down (state 0) over time seconds.
    /// </summary>
    public void Move(int state, float time, float height)
    {
        objectTween.from = objectTween.transform.localPosition;
        objectTween.to = new Vector3(objectTween.from.x, state == 0 ? 0f : height, objectTween.from.z);
        objectTween.duration = time;
        objectTween.ResetToBeginning();
        objectTween.Play();
    }

    public void PlayTeleportAnim()
    {
        teleportEffect.SetActive(true);
    }

    public void ResetTeleportAnim()
    {
        teleportEffect.SetActive(false);
    }

    public void PlayAllianceBuildingAnim()
    {
        allianceBuildingEffect.SetActive(true);
    }

    public void ResetAllianceBuildingAnim()
    {
        allianceBuildingEffect.SetActive(false);
    }

    public void PlayInvokeAllianceBuildingAnim()
    {
        invokeAllianceBuildingEffect.SetActive(true);
    }

    public void ResetInvokeAllianceBuildingAnim()
    {
        invokeAllianceBuildingEffect.SetActive(false);
    }

    public void ShowCastleState()
    {
        castleState.SetActive(true);
    }

    public void HideCastleState()
    {
        castleState.SetActive(false);
    }

    /// <summary>
    /// The monster's state, and the tile it comes from.
    /// </summary>
    public void SetMonsterState(int startX, int startY, int state)
    {
        monsterFrom = new MapCoord(startX, startY);
        monsterState = state;
    }

    public void setMonsterProgress()
    {
        lblProgress.text = vo.progress + "%";
    }
}
