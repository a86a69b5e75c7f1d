/*
 * Logs "OnClick" when invoked; the hovered-object check leads to an empty block.
 */
using UnityEngine;

public class NGUIEventTest : MonoBehaviour {



	public void OnClick()
	{
		Debug.Log ("OnClick");
		
		if (UICamera.hoveredObject != null)
		{

		}
		
	}
}
