/*
 * On Start, ensures the MeshFilter holds a mesh, warns for each material whose main texture lacks
 * Repeat wrapping, then calls RebuildMesh, which is empty.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class HexTile : MonoBehaviour
{
	private Mesh mesh;
	private void Start ()
	{
		var filter = GetComponent<MeshFilter> ();
		// Reading .mesh gives this renderer its own mesh instance rather than editing the shared
		// asset.
		mesh = filter.mesh;
		if (mesh == null) {
			mesh = new Mesh ();
			mesh.name = "Curve Line Mesh";
			filter.mesh = mesh;
		}
		
		Material[] mats = GetComponent<MeshRenderer> ().materials;
		for (var i = 0; i < mats.Length; i++) {
			if (mats [i].mainTexture != null && mats [i].mainTexture.wrapMode != TextureWrapMode.Repeat)
				Debug.LogWarning ("Main texture of " + mats [i].name + " should have 'Repeat' wrap mode");
		}
		
		RebuildMesh ();
	}
	
	private void RebuildMesh()
	{

	}

}
