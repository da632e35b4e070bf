/*
 * Reports the world position of the linked parentObject as its own, or the origin when none is
 * set.
 */
using UnityEngine;

namespace pellaNo.Objects
{
	public class gtClickableComponent : gtSceneObject 
	{
		public GameObject parentObject;


		public override Vector3 Position
		{
			get 
			{ 
				Vector3 pos;
				if( parentObject != null )
				{
					pos = parentObject.transform.position;
				}
				else
				{
					pos = Vector3.zero;
				}

				return pos;
			}
		}
	}
}
