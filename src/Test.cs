/*
 * Declares private packet shapes, with server packets carrying no, cmd and succ in the header plus
 * an error record, and client packets carrying only no and cmd. On Start, it loads "-MapLib" as a
 * MapLib and discards the result.
 */
using System.Collections.Generic;
using UnityEngine;
using SELSAVIO;
using GKClient;

public class Test : MonoBehaviour
{
	private class Packet
	{
		public Header header;

		public object body;

		public class Header
		{
			public int no;
			
			public int cmd;

			public int succ;
		}

		public class Body
		{
			public object PayLoad;
		}

		public class Error
		{
			public int error_no;
			
			public string error_msg;
			
			public List<object> error_args;
			
			public int error_type;
		}
	}

	private class ClientPacket
	{
		public Header header;
		
		public object body;
		
		
		public class Header
		{
			public int no;

			public int cmd;
		}		
	}

	void Start ()
	{

		// Resources.Load returns null if no MapLib asset exists at that path.
		Resources.Load<MapLib>("-MapLib");

	}
}
