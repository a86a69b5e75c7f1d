using GKClient;
using UnityEngine;

/// <summary>
/// The ground of a map cell.
/// </summary>
public class HexCellBaseLayer : MonoBehaviour
{
    public Renderer tile;
    public MapCellVO vo;

    public void Show(MapCellVO vo)
    {
        this.vo = vo;
        gameObject.SetActive(true);
    }

    public void UpdateColor(Color color)
    {
        tile.material.color = color;
    }
}
