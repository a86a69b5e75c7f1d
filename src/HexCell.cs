/*
 * Displays one map cell by passing its cell record to a base layer and a data layer, and decides
 * whether a fog layer covers it. Show stores the record, updates both layers, picks fog visibility
 * from view state, kingdom ownership, a city flag and a resource-bound check, then resets layer
 * colours. Most other members forward to the data layer or read fields of the stored record. The
 * world coordinate is set separately through setWorldCoord and should be set before Show, which
 * reads it to look up the cell's kingdom.
 */
using UnityEngine;

public class HexCell : MonoBehaviour
{
    public HexCellBaseLayer baseLayer;
    public HexCellDataLayer dataLayer;
    public HexCellFogLayer fogLayer;
    public Vector3 worldPos;
    /// <summary>
    /// Written only through setWorldCoord; Show reads it through worldx and worldy for the kingdom
    /// lookup.
    /// </summary>
    private MapCoord worldCoord;
    public bool isChange { get; set; }
    private GKClient.MapCellVO vo;
    private Color normalColor = Color.white;
    /// <summary>
    /// Black at 0.58 alpha, applied to the fog tile's material so fogged cells appear darkened.
    /// </summary>
    private Color grayColor = new Color(0f, 0f, 0f, 0.58f);

    public void Show(GKClient.MapCellVO vo, bool noFog = false)
    {
        this.vo = vo;

        this.baseLayer.Show(vo);
        this.dataLayer.Show(vo);

        // A cell that passes this check never shows fog, even when the fog condition below holds.
        bool hasResourceBound = MapFogProxy.Instance.IsLevel5ResBound(vo.localX, vo.localY);
        int worldKingdom = ServerProxy.Instance.GetKingDomByWorldCoord(new MapCoord(this.worldx, this.worldy));
        bool cityResourceFogEnable = CityProxy.Instance.canShowFog();

        // Fog applies when the cell is out of view and noFog is false, or when it is in view,
        // belongs to another kingdom, and the city fog flag is false. Example: IsView true,
        // worldKingdom 3, GKGameVO.kid 1, canShowFog false gives fog unless the cell is resource
        // bound.
        if ((!vo.IsView && !noFog) ||  // 不在视野里
            (vo.IsView && worldKingdom != GKGameVO.kid && !cityResourceFogEnable))
        {
            if (!hasResourceBound)
                this.fogLayer.Show(vo);
            else
                this.fogLayer.Hide();
        }
        else
            this.fogLayer.Hide();

        // Colours are reapplied on every Show; the fog layer only recolours once it has received a
        // record.
        this.baseLayer.UpdateColor(this.normalColor);
        this.dataLayer.UpdateColor(this.normalColor);
        this.fogLayer.UpdateColor(this.grayColor);
    }

    public GKClient.MapCellVO VO
    {
        get { return vo; }
    }

    public void ResetTeleportAnim()
    {
        this.dataLayer.ResetTeleportAnim();
    }

    public void ResetAllianceBuildingAnim()
    {
        this.dataLayer.ResetAllianceBuildingAnim();
    }

    public void ResetInvokeAllianceBuildingAnim()//通天塔神像
    {
        this.dataLayer.ResetInvokeAllianceBuildingAnim();
    }

    public int localX
    {
        get
        {
            // int.MinValue marks a cell with no record yet; kid, isMonster and obj_type have no
            // such guard and need Show to have run.
            return this.vo == null ? int.MinValue : this.vo.localX;
        }
    }

    public int localY
    {
        get
        {
            return this.vo == null ? int.MinValue : this.vo.localY;
        }
    }

    public int kid
    {
        get
        {
            return this.vo.kid;
        }
    }

    public bool isMonster
    {
        get
        {
            return this.vo.isMonster;
        }
    }

    public int obj_type
    {
        get { return vo.obj_type; }
    }

    public MapCoord WorldCoord
    {
        get
        {
            return this.worldCoord;
        }
    }

    public void setWorldCoord(MapCoord worldCoord)
    {
        this.worldCoord = worldCoord;
    }

    public void setWorldCoord(int worldX, int worldY)
    {
        this.worldCoord = new MapCoord(worldX, worldY);
    }

    public int worldx { get { return this.worldCoord.x; } }

    public int worldy { get { return this.worldCoord.y; } }

    /// <summary>
    /// True for throne towers, monsters, resources, cities and obj_type 10; reads the record, so
    /// Show must have run first.
    /// </summary>
    public bool needMove
    {
        get
        {
            //君主王座
            if (this.vo.isThroneTower
                || this.vo.isMonster || this.vo.isResource || this.vo.isCity
                || this.vo.obj_type == 10)
                return true;
                
            return false;
        }
    }

    public GameObject tile
    {
        get { return baseLayer.tile.gameObject; }
    }

    /// <summary>
    /// Forwards to the data layer with a default duration of 0.3 and height of 10.
    /// </summary>
    public void Move(int state, float time = 0.3f, float height = 10)
    {
        this.dataLayer.Move(state, time, height);
    }

    public void HideCastleState()
    {
        this.dataLayer.HideCastleState();
    }

    public void ShowCastleState()
    {
        this.dataLayer.ShowCastleState();
    }

    public void PlayTeleportAnim()
    {
        this.dataLayer.PlayTeleportAnim();
    }

    public void PlayAllianceBuildingAnim()
    {
        this.dataLayer.PlayAllianceBuildingAnim();
    }

    public void PlayInvokeAllianceBuildingAnim()//召唤通天塔神像
    {
        this.dataLayer.PlayInvokeAllianceBuildingAnim();
    }

    public void SetMonsterState(int startX, int startY, int state)
    {
        this.dataLayer.SetMonsterState(startX, startY, state);
    }

    public void setMonsterProgress()
    {
        this.dataLayer.setMonsterProgress();
    }
}
