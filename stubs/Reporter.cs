// Stand-in for the Reporter log viewer plug-in: it collects what Debug.Log writes while it is
// enabled, and counts each draw that is asked of it (nothing renders here).
using System.Collections.Generic;
using UnityEngine;

public class Reporter : MonoBehaviour
{
    public readonly List<string> logs = new List<string>();
    public int drawCount;

    private void OnEnable() { Application.logMessageReceived += Collect; }

    private void OnDisable() { Application.logMessageReceived -= Collect; }

    private void Collect(string condition, string stackTrace, LogType type) { logs.Add(condition); }

    public void OnGUIDraw() { drawCount++; }
}
