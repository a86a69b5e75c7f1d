using UnityEngine;

/// <summary>
/// The map's tile library asset.
/// </summary>
public class MapLib : ScriptableObject
{
}
