using UnityEngine;

public class DropShadow : MonoBehaviour
{

	private Transform trans;
	public float radius = 0.15f;				// Fall off the 'cliff' at this radius
	public float maxAngle = 45.0f;				// Max angle to tilt the drop shadow
	public float period = 2.0f;
	
	
	// Use this for initialization
	void Start()
	{
		trans = transform;
	}
	
	// Update is called once per frame
	void Update()
	{
		// One full swing every period seconds, so period must be nonzero; real time keeps it
		// moving while timeScale is zero.
		float radians = 2.0f * Mathf.PI * Time.realtimeSinceStartup / period;
		float maxRadians = Mathf.Sin (radians) * Mathf.Deg2Rad * maxAngle;
		Vector3 lp = Vector3.zero;
		Vector3 fp = new Vector3(0.0f, -radius, 0.0f);
		float sine = Mathf.Sin (maxRadians);
		float cosine = Mathf.Cos (maxRadians);
		// Rotates (0, -radius); at the 45° peak with radius 0.15 the position is about (0.106,
		// -0.106).
		float rx = cosine*lp.x - sine*fp.y;
		float ry = sine*lp.x + cosine*fp.y;
		trans.localPosition = new Vector3(rx, ry, 0);
	} // Update
}
