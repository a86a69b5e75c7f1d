/*
 * Maps every 6-bit value 0..63 to the smallest value among its cyclic rotations, filled in by the
 * constructor, and passes each left-button press to PutTile, whose body is empty.
 */
using UnityEngine;
using System.Collections.Generic;


public class HexTest : MonoBehaviour {
	
	/// <summary>
	/// Rotation example: 48 (110000) rotated left one bit wraps to 33 (100001), so 48 and 33 both
	/// map to 3, the smallest of their six rotations.
	/// </summary>
	public Dictionary<int, int> tileLib  = new Dictionary<int, int>();
	
	/// <summary>
	/// Add throws on a repeated key, so each of the 64 values must appear exactly once across these
	/// lines.
	/// </summary>
	public HexTest ()
	{
		tileLib.Add (0 , 0);
		
		tileLib.Add (1 , 1); tileLib.Add (2 , 1); tileLib.Add (4 , 1); tileLib.Add (8 , 1); tileLib.Add (16 , 1); tileLib.Add (32 , 1); 
		
		tileLib.Add (3 , 3); tileLib.Add (6 , 3); tileLib.Add (12 , 3); tileLib.Add (24 , 3); tileLib.Add (48 , 3); tileLib.Add (33 , 3); 
		
		tileLib.Add (5 , 5); tileLib.Add (10 , 5); tileLib.Add (20 , 5); tileLib.Add (40 , 5); tileLib.Add (17 , 5); tileLib.Add (34 , 5); 
		
		tileLib.Add (7 , 7); tileLib.Add (14 , 7); tileLib.Add (28 , 7); tileLib.Add (56 , 7); tileLib.Add (49 , 7); tileLib.Add (35 , 7); 
		
		// 9 (001001) repeats after three one-bit rotations, so its group has three members; 21
		// below repeats after two, and 0 and 63 after one.
		tileLib.Add (9 , 9); tileLib.Add (18 , 9); tileLib.Add (36 , 9); 
		
		tileLib.Add (11 , 11); tileLib.Add (22 , 11); tileLib.Add (44 , 11); tileLib.Add (25 , 11); tileLib.Add (50 , 11); tileLib.Add (37 , 11); 
		
		tileLib.Add (13 , 13); tileLib.Add (26 , 13); tileLib.Add (52 , 13); tileLib.Add (41 , 13); tileLib.Add (19 , 13); tileLib.Add (38 , 13); 
		
		tileLib.Add (15 , 15); tileLib.Add (30 , 15); tileLib.Add (60 , 15); tileLib.Add (57 , 15); tileLib.Add (51 , 15); tileLib.Add (39 , 15); 
		
		tileLib.Add (21 , 21); tileLib.Add (42 , 21); 
		
		tileLib.Add (23 , 23); tileLib.Add (46 , 23); tileLib.Add (29 , 23); tileLib.Add (58 , 23); tileLib.Add (53 , 23); tileLib.Add (43 , 23); 
		
		tileLib.Add (27 , 27); tileLib.Add (54 , 27); tileLib.Add (45 , 27); 
		
		tileLib.Add (31 , 31); tileLib.Add (62 , 31); tileLib.Add (61 , 31); tileLib.Add (59 , 31); tileLib.Add (55 , 31); tileLib.Add (47 , 31); 

		tileLib.Add (63 , 63); 
	}
	
	public void Update()
	{
		// True only on the frame the button goes down, so holding it calls PutTile once.
		if (Input.GetMouseButtonDown(0))
		{
			PutTile(Input.mousePosition);
		}
	}
	
	
	private void PutTile(Vector3 mousePosition)
	{
		
	}
}
