/*
 * Sets click handlers at Start: btn01 logs "click", and btn02 calls _btnClicked, whose body is
 * empty.
 */
using UnityEngine;

public class EventListernTest : MonoBehaviour
{
	public Transform btn01;
	public Transform btn02;
	static UIEventListener.VoidDelegate ckn;
	
	private void Start ()
	{	
		UIEventListener.Get (btn01.gameObject).onClick = 
		(GameObject x) =>
		{
			Debug.Log ("click");
		};
		
		// Assignment replaces any handler already on this listener rather than adding to it.
		UIEventListener.Get (btn02.gameObject).onClick = _btnClicked;
	}
	
	private void _btnClicked (GameObject go)
	{
		
	}
}
