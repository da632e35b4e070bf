/*
 * Tints every slot of this object's SkeletonAnimation skeleton with tintColor once at Start, and
 * does nothing without that component.
 */
using UnityEngine;

public class Tinter : MonoBehaviour
{
	public Color tintColor;

	// Use this for initialization
	void Start ()
	{
		SkeletonAnimation skel = gameObject.GetComponent<SkeletonAnimation>();
	
		if(skel)
		{
			for(var i = 0; i < skel.Skeleton.slots.Count; ++i)
			{
				skel.Skeleton.slots[i].SetColor(tintColor);
			}
		}
	}
}
