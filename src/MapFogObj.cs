using GKClient;
using UnityEngine;

/// <summary>
/// The fog drawn over a tile; tile is its renderer.
/// </summary>
public class MapFogObj : MonoBehaviour, IMapBaseObj
{
    public Renderer tile;
    public MapCellVO vo;

    public void Show(MapCellVO vo, int moveState)
    {
        this.vo = vo;
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
