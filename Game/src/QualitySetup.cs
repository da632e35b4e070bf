/*
 * Component holding reference, HD and SD atlases and per-quality object lists, with no logic of
 * its own.
 */
using UnityEngine;
using System.Collections.Generic;

public class QualitySetup : MonoBehaviour 
{
	public UIAtlas atlasRef;
	public UIAtlas atlasHD;
	public UIAtlas atlasSD;
	
	public List<GameObject> objectsHD = new List<GameObject>();
	public List<GameObject> objectsSD = new List<GameObject>();
}
