using UnityEngine;

/// <summary>
/// Draws its renderer in the given render queue.
/// </summary>
public class DepthAdjust : MonoBehaviour
{
    public int renderQueue;
}
