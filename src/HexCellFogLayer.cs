/*
 * Toggles a cell's fog overlay; isShow makes repeated Show or Hide calls no-ops, so activation and
 * tile rendering happen only when the state changes.
 */
using UnityEngine;

public class HexCellFogLayer : MonoBehaviour
{
    public MapFogObj tile;
    public bool isShow { get; set; }
    private GKClient.MapCellVO vo;

    public void Show(GKClient.MapCellVO vo)
    {
        if (this.isShow)
            return;

        gameObject.SetActive(true);

        this.vo = vo;
        this.tile.Show(vo, -1);

        this.isShow = true;
    }

    public void Hide()
    {
        if (!this.isShow)
            return;

        gameObject.SetActive(false);

        this.isShow = false;
    }

    public void UpdateColor(Color color)
    {
        // The record stays set after Hide, so a hidden tile is still recoloured.
        if (this.vo != null)
            this.tile.tile.material.color = color;
    }
}
