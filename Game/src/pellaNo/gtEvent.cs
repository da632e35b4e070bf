using System;

using UnityEngine;

namespace pellaNo
{
	/// <summary>
	/// An event raised through a gtEventHandler: its type (a value of one of the event enums),
	/// the object it concerns, and the data of the callback it is handed to.
	/// </summary>
	public class gtEvent
	{
		public Enum Type;
		public GameObject Target;
		public object UserData;

		public gtEvent(Enum type, GameObject target, object userData)
		{
			this.Type = type;
			this.Target = target;
			this.UserData = userData;
		}
	}
}
