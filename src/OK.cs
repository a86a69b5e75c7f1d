using UnityEngine;

public class OK : MonoBehaviour
{
	
	public OK ()
	{
	}
	
	void Start ()
	{
		
	}
}
