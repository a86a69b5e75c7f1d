/*
 * On Awake, appends BtnClicked, an empty method, to _btn's onClick delegate list.
 */
using UnityEngine;

public class EventUITest : MonoBehaviour
{
	
	public UIButton _btn;
	
	private void Awake ()
	{
		EventDelegate.Add (_btn.onClick, new EventDelegate.Callback (BtnClicked));
	}
	
	private void BtnClicked ()
	{
	}

}
