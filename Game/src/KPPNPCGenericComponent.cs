/*
 * A crowd NPC that takes its name, fame and male or female display prefab from static NPC data,
 * then rebuilds its display through the base factory. Start defers initChar by a quarter second
 * via Invoke. initChar removes any existing skin child and clears displayPrefabInstance before
 * base.Start, so the base creates a fresh instance, and that instance's skin is then given npcId.
 */
using pellaNo;
using pellaNo.GameSystems;
using pellaNo.Manager;
using UnityEngine;

/// <summary>
/// Used to prefab crowd NPCs that are set up from static data on creation
/// </summary>
public class KPPNPCGenericComponent : CharacterFactoryComponent
{
	public int npcId;
	public GameObject MaleDisplayPrefab;
	public GameObject FemaleDisplayPrefab;

	[HideInInspector]
	public int X_Dialogue_Offset = -180;

	[HideInInspector]
	public int Y_Dialogue_Offset = 900;
	
	public void Awake () 
	{
		transform.localRotation = Quaternion.identity;
	}

	public void Start()
	{
		Invoke("initChar", 0.25f);

		if(onRight)
		{
			Vector3 rot = transform.localRotation.eulerAngles;
			rot.y = 180;
			transform.localRotation = Quaternion.Euler(rot);
		}
	}

	public void initChar()
	{
		var npc = StaticDataManager.Instance.NpcById[npcId];

		NPC_Name_Source = npc.displayName;
		NPC_FameCount_Source = (int)npc.fame;

		// Only genderId 1 selects the male prefab; every other value falls back to female.
		if (npc.genderId == 1)
			DisplayPrefab = MaleDisplayPrefab;
		else
			DisplayPrefab = FemaleDisplayPrefab;

		var NSA = transform.GetComponentInChildren<NpcSkinApplier>();

		if (NSA != null && NSA.gameObject != null)
		{
			// Destroyed immediately rather than at the end of the frame, so the skin lookup after
			// base.Start cannot find the old one.
			DestroyImmediate(NSA.gameObject);
		}

		displayPrefabInstance = null;

		base.Start();
		
		NpcSkinApplier skin = this.gameObject.GetComponentInChildren<NpcSkinApplier>();
		
		if(skin != null)
		{
			skin.Init(npcId);
			// Resetting the skin's local rotation leaves the skin following the parent, which
			// carries the flip applied in Start.
			skin.gameObject.transform.localRotation = Quaternion.identity;
		}
		else
		{
			gtLogger.LogError("No NpcSkinApplier script was found in for the " + gameObject.name + " npc");
		}
	}
}
