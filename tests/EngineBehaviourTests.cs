/*
 * Checks scene behaviours run by the player loop: a swinging drop shadow and loggers that write on
 * wake and on enable. It also covers click routing through listeners and delegates, hex tile mesh
 * set-up with its wrap-mode warning, the hex rotation table, and the reporter's per-frame drawing.
 * Each fact creates its objects, runs one or more frames, and reads the shared logs or the
 * components' fields.
 */
using System;
using UnityEngine;
using Xunit;

public class EngineBehaviourTests : SceneTest
{
    [Fact]
    public void DropShadowSwingsToItsPeakAQuarterPeriodIn()
    {
        var shadow = new GameObject("shadow").AddComponent<DropShadow>();
        // One frame that lands real time a quarter into a swing of period 2 s.
        float rest = Time.realtimeSinceStartup % 2f;
        // For example, at rest 1.2 the step is (2.5 - 1.2) % 2 = 1.3, landing on 2.5, a quarter
        // into a period; the extra 0.0001 keeps the step above zero when rest is exactly 0.5.
        PlayerLoop.RunFrame((2.5f - rest) % 2f + 0.0001f);
        // At the peak the shadow sits 0.106 right and 0.106 down, checked to three places.
        Assert.Equal(0.106f, shadow.transform.localPosition.x, 3);
        Assert.Equal(-0.106f, shadow.transform.localPosition.y, 3);
    }

    [Fact]
    public void LoggersLogWhenWokenAndEnabled()
    {
        // The awake logger writes "B" once; each re-enable of the clamped logger writes "A" with
        // the clamped value, so 25 becomes 10 and -3 becomes 0.
        new GameObject("b").AddComponent<AwakeLogger>();
        var go = new GameObject("a");
        var clamped = go.AddComponent<ClampedValueLogger>();
        clamped.Value = 25;
        go.SetActive(false);
        go.SetActive(true);
        clamped.Value = -3;
        go.SetActive(false);
        go.SetActive(true);
        Assert.Equal(new[] { "B", "A10", "A10", "A0" }, logs.ToArray());
    }

    [Fact]
    public void TapsReachTheirHandlers()
    {
        var listener = new GameObject("listener").AddComponent<EventListernTest>();
        var nguiEvent = new GameObject("ngui").AddComponent<NGUIEventTest>();
        var template = new GameObject("ui").AddComponent<EventUITest>();
        bool otherHandlerRan = false;
        EventDelegate.Add(template._btn.onClick, () => otherHandlerRan = true);
        // The copy keeps the template's click handlers, so its button ends with 3 handlers and the
        // added lambda runs when the copy is clicked.
        var eventUi = UnityEngine.Object.Instantiate(template);
        PlayerLoop.RunFrame(0.05f);

        UICamera.Notify(listener.btn01.gameObject, "OnClick", null);
        UICamera.Notify(nguiEvent.gameObject, "OnClick", null);
        UICamera.Notify(eventUi._btn.gameObject, "OnClick", null);

        // Only the first listener button and the NGUI event object write to the log.
        Assert.Equal(new[] { "click", "OnClick" }, logs.ToArray());
        Assert.Equal("_btnClicked", UIEventListener.Get(listener.btn02.gameObject).onClick.Method.Name);
        Assert.Equal(3, eventUi._btn.onClick.Count);
        Assert.True(otherHandlerRan);
    }

    [Fact]
    public void HexTileTakesOrMakesItsMeshAndWarnsForClampedTextures()
    {
        // The made tile has no mesh, so one is built; the kept tile's mesh becomes an instance
        // copy. Only the ground material, left at the default wrap mode, draws the Repeat warning.
        var made = new GameObject("made").AddComponent<HexTile>();
        made.GetComponent<MeshRenderer>().materials = new[]
        {
            new Material { name = "ground", mainTexture = new Texture2D(4, 4) },
            new Material { name = "river", mainTexture = new Texture2D(4, 4) { wrapMode = TextureWrapMode.Repeat } },
        };
        var kept = new GameObject("kept");
        kept.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = "Hex" };
        kept.AddComponent<HexTile>();
        PlayerLoop.RunFrame(0.05f);

        Assert.Equal("Curve Line Mesh", made.GetComponent<MeshFilter>().sharedMesh.name);
        Assert.Equal("Hex Instance", kept.GetComponent<MeshFilter>().sharedMesh.name);
        Assert.Equal(new[] { "Main texture of ground should have 'Repeat' wrap mode" }, logs.ToArray());
    }

    [Fact]
    public void HexTestBuildsItsRotationTableAndTheOthersStart()
    {
        var hex = new GameObject("hex").AddComponent<HexTest>();
        new GameObject("test").AddComponent<Test>();
        new GameObject("ok").AddComponent<OK>();
        // A left mouse press at (10, 20) is set before the frame runs, and no log entry results.
        Input.SetMouseButtonDown(0, new Vector3(10f, 20f, 0f));
        PlayerLoop.RunFrame(0.05f);

        // The rotation table has 64 entries; these spot checks pin a few of them.
        Assert.Equal(3, hex.tileLib[33]);
        Assert.Equal(9, hex.tileLib[36]);
        Assert.Equal(63, hex.tileLib[63]);
        Assert.Equal(new[] { 13, 21, 64 }, new[] { hex.tileLib[41], hex.tileLib[42], hex.tileLib.Count });
        Assert.Empty(logs);
    }

    [Fact]
    public void ReporterGUIHasTheReporterDrawEachGUIFrame()
    {
        var go = new GameObject("reporter");
        var reporter = go.AddComponent<Reporter>();
        go.AddComponent<ReporterGUI>();
        Debug.Log("hello");
        // Two frames give two draws through ReporterGUI, and the earlier Debug.Log message is in
        // the reporter's list.
        PlayerLoop.RunFrame(0.05f);
        PlayerLoop.RunFrame(0.05f);
        Assert.Equal(2, reporter.drawCount);
        Assert.Contains("hello", reporter.logs);
    }
}
