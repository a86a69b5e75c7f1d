using UnityEngine;

/// <summary>
/// The water gauge; level is the height it was set to.
/// </summary>
[RequireComponent(typeof(MeshRenderer))]
public class SimpleWater : MonoBehaviour
{
    public float level;

    public Material myMaterial
    {
        get { return GetComponent<MeshRenderer>().material; }
    }

    public void SetHeight(float height, bool animated, bool wave)
    {
        level = height;
    }
}
