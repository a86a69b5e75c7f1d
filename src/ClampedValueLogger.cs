/*
 * Logs "A" plus Value clamped to 0..10 each time the component is enabled.
 */
using UnityEngine;

public class ClampedValueLogger : AwakeLogger
{
	public int Value = 10;
	public void Awake ()
	{
	}

	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable () {
		
		// Value 25 gives 10, and -3 gives 0.
		int n = Mathf.Clamp (Value, 0, 10);
		Debug.Log ("A" + n);
	}
}
