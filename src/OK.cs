/*
 * Attaches no behavior: its only method, Start, has an empty body.
 */
using UnityEngine;

public class OK : MonoBehaviour
{
	
	void Start ()
	{
		
	}
}
