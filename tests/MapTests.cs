/*
 * Checks how a map hex cell shows a cell record across its data, base and fog layers, when its fog
 * is drawn, and that its effect, monster, progress and move calls land on the data layer. The
 * constructor makes kid 1 current, sets two 100-wide server areas side by side and a
 * level5ResBound at (7, 7), turns resource fog off and hides the fog. FogAt hides the fog and
 * places the cell at world x with y 5. It then shows a record whose local x and y are equal and
 * reports whether the fog came on.
 */
using System.Collections.Generic;
using GKClient;
using UnityEngine;
using Xunit;

public class MapTests : SceneTest
{
    /// <summary>
    /// The fog tint expected for a tile out of view.
    /// </summary>
    private static readonly Color Grey = new Color(0f, 0f, 0f, 0.58f);
    private readonly HexCell cell;

    public MapTests()
    {
        cell = new GameObject("cell").AddComponent<HexCell>();
        GKGameVO.kid = 1;
        ServerProxy.Instance.servers = new List<ServerVO>
        {
            new ServerVO { kid = 1, worldX = 0, worldY = 0, size = 100 },
            new ServerVO { kid = 2, worldX = 100, worldY = 0, size = 100 },
        };
        MapFogProxy.Instance.level5ResBound = new List<MapCoord> { new MapCoord(7, 7) };
        CityProxy.Instance.resourceFogEnable = false;
        cell.fogLayer.gameObject.SetActive(false);
    }

    private bool FogAt(int worldX, bool inView, int localX = 3, bool noFog = false)
    {
        cell.fogLayer.Hide();
        cell.setWorldCoord(worldX, 5);
        cell.Show(new MapCellVO { localX = localX, localY = localX, IsView = inView }, noFog);
        return cell.fogLayer.gameObject.activeSelf;
    }

    [Fact]
    public void ACellShowsItsLayersAndFogsTilesOutOfView()
    {
        // Before any data the local x reads int.MinValue.
        Assert.Equal(int.MinValue, cell.localX);
        cell.setWorldCoord(new MapCoord(10, 5));
        var vo = new MapCellVO { localX = 3, localY = 4, kid = 1, IsView = true, obj_type = 10 };
        cell.Show(vo);
        Assert.Same(vo, cell.dataLayer.vo);
        Assert.Same(vo, cell.baseLayer.vo);
        // In view, the fog stays hidden and both tiles are white.
        Assert.False(cell.fogLayer.gameObject.activeSelf);
        Assert.Equal(Color.white, cell.fogLayer.tile.tile.material.color);
        Assert.Equal(Color.white, cell.dataLayer.tile.material.color);
        Assert.Equal(new[] { 3, 4, 10, 5 }, new[] { cell.localX, cell.localY, cell.worldx, cell.worldy });
        Assert.True(cell.needMove);

        var outOfView = new MapCellVO { localX = 3, localY = 4, IsView = false };
        // Out of view the fog comes on, tinted Grey.
        cell.Show(outOfView);
        Assert.True(cell.fogLayer.gameObject.activeSelf);
        Assert.Equal(Grey, cell.fogLayer.tile.tile.material.color);
        // A city record leaves the fog tile holding the earlier record and keeps needMove true;
        // obj_type 2 clears needMove.
        cell.Show(new MapCellVO { IsView = false, isCity = true });
        Assert.Same(outOfView, cell.fogLayer.tile.vo);
        Assert.True(cell.needMove);
        cell.Show(new MapCellVO { IsView = false, obj_type = 2 });
        Assert.False(cell.needMove);
    }

    [Fact]
    public void FogFollowsViewKingdomAndResourceBinding()
    {
        // World x 10 lies in kid 1's area, so out of view it is fogged unless noFog is set or the
        // local cell (7, 7) is in level5ResBound.
        Assert.True(FogAt(10, false));
        Assert.False(FogAt(10, false, noFog: true));
        Assert.False(FogAt(10, false, localX: 7));
        Assert.False(FogAt(10, true));
        // World x 150 lies in kid 2's area, so it is fogged even in view and even with noFog,
        // until resource fog is enabled.
        Assert.True(FogAt(150, true));
        Assert.True(FogAt(150, true, noFog: true));
        CityProxy.Instance.resourceFogEnable = true;
        Assert.False(FogAt(150, true));
    }

    [Fact]
    public void TheCellsActionsReachItsDataLayer()
    {
        var data = cell.dataLayer;
        // The record's progress of 40 is what setMonsterProgress later shows as "40%".
        cell.Show(new MapCellVO { IsView = true, progress = 40 });
        cell.PlayTeleportAnim();
        cell.PlayAllianceBuildingAnim();
        cell.PlayInvokeAllianceBuildingAnim();
        cell.ShowCastleState();
        Assert.True(data.teleportEffect.activeSelf && data.allianceBuildingEffect.activeSelf && data.invokeAllianceBuildingEffect.activeSelf && data.castleState.activeSelf);
        cell.ResetTeleportAnim();
        cell.ResetAllianceBuildingAnim();
        cell.ResetInvokeAllianceBuildingAnim();
        cell.HideCastleState();
        Assert.False(data.teleportEffect.activeSelf || data.allianceBuildingEffect.activeSelf || data.invokeAllianceBuildingEffect.activeSelf || data.castleState.activeSelf);

        // SetMonsterState stores its three values on the data layer as from x, from y and state.
        cell.SetMonsterState(2, 3, 1);
        cell.setMonsterProgress();
        Assert.Equal(new[] { 2, 3, 1 }, new[] { data.monsterFrom.x, data.monsterFrom.y, data.monsterState });
        Assert.Equal("40%", data.lblProgress.text);

        // Move(1, 0.2, 10) tweens the object up to y 10 within a quarter second, and Move(0)
        // brings it back to 0.
        cell.Move(1, 0.2f, 10f);
        Frames(0.25f);
        Assert.Equal(10f, data.objectTween.transform.localPosition.y);
        cell.Move(0);
        Frames(0.35f);
        Assert.Equal(0f, data.objectTween.transform.localPosition.y);
    }
}
