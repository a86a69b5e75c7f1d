using UnityEngine;

/// <summary>
/// Base of ClampedValueLogger; logs B when Unity calls Awake.
/// </summary>
public class AwakeLogger : MonoBehaviour {
	
	// Use this for initialization
	void Awake () {
		Debug.Log ("B");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Start () {
	
	}
}
