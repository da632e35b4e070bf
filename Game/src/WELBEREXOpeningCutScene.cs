/*
 * Plays a short scripted intro on entering the scene. Start disables the quest HUD, hides the HUDs
 * and starts a coroutine. The coroutine plays "Victory" on the NPC with a localized line, waits 3
 * s, pans the camera to the second character for its line, waits 4 s and then leaves the scene. A
 * single dialogue field is shared, so each new line closes the box before it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WELBEREXOpeningCutScene : MonoBehaviour
{
	public GameObject m_Npc;
	public GameObject m_Privomex;
	private DialogueBox m_dialogue;

	// Use this for initialization
	void Start ()
	{
		pellaNo.Objects.gtSingleton<HudManager>.Instance.QuestHud.Disable ();
		pellaNo.Objects.gtSingleton<UiManager>.Instance.HideHuds(true);
		StartCoroutine (OpenningCutScene ());
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	IEnumerator OpenningCutScene()
	{
		// A zero-second wait still yields, so the animation and first line begin on a later frame
		// rather than inside Start.
		yield return new WaitForSeconds(0.0f);

		PlayAnimation(m_Npc, "Victory");
		ShowDialog(m_Npc, Localization.Get("LOC_CUTSCENE_NPC"));

		yield return new WaitForSeconds(3.0f);

		// The pan lasts 1 s, but the following wait is zero, so the second line appears while the
		// camera is still moving.
		PanCameraToTarget(m_Privomex, 1.0f);

		yield return new WaitForSeconds(0.0f);

		ShowDialog(m_Privomex, Localization.Get("LOC_CUTSCENE_PRIVOMEX"));

		yield return new WaitForSeconds(4.0f);

		SwitchLocation("start_screen");
	}

	protected void PlayAnimation(GameObject obj, string animClip)
	{
		// Only the first Animator in the hierarchy, the object itself included, is played, and
		// objects with none are skipped.
		Animator[] anims = obj.GetComponentsInChildren<Animator>();
		if (anims != null && anims.Length > 0) 
		{
			anims [0].Play (animClip);
		}
	}

	protected void PlayMusic(string musicName, AudioResource.MusicType musicType)
	{
		AppProtos.Sound sound = pellaNo.Objects.gtStaticComponent<pellaNo.Manager.AudioManager>.Instance.GetSoundFromName (musicName);

		if (pellaNo.Objects.gtStaticComponent<pellaNo.Manager.AudioManager>.Exists () == true) {
			// Plays at the game manager's position, with the final argument fixed to false.
			pellaNo.Objects.gtStaticComponent<pellaNo.Manager.AudioManager>.Instance.Play (sound, pellaNo.Manager.gtGameManager.instance.transform.position, musicType, false);
		}
	}

	protected void PanCameraToTarget(GameObject targetObj, float panTime)
	{
		WELBEREXGameManager.Instance.SceneCamera.PanCameraTo (targetObj.transform.position, panTime);
	}

	protected void ActiveObject(GameObject obj, bool enable)
	{
		obj.SetActive (enable);
	}

	protected void SwitchLocation(string locationName)
	{
		// With no player or an unfinalized one, the start screen loads directly; otherwise the
		// named location goes through the manager's transition.
		if (WELBEREXGameManager.Instance.Player == null || !WELBEREXGameManager.Instance.Player.IsFinalized) {
			Application.LoadLevel ("start_screen");
		} else {
			pellaNo.Manager.gtGameManager.StartSceneTransition (locationName);
		}

		// Runs whichever branch was taken above, and while the tutorial is unfinished it queues
		// the tutorial scene and its locations for download.
		if (!WELBEREXTutorialManager.Instance.IsTutorialFinished ()) {
			pellaNo.Manager.gtGameManager.StartDownloadScene ("SantaBarbara_RiseAndGrind_tutorial");
			pellaNo.Manager.gtGameManager.instance.AddTutorialLocationsToDownload ();
		}
	}

	//Dialog
	protected void ShowDialog(GameObject npc, string content)
	{
		// Unity's bool conversion treats a destroyed box as false, so only a live earlier box is
		// closed, keeping one on screen at a time.
		if (!!m_dialogue)
		{
			m_dialogue.Close();
			m_dialogue = null;
		}

		// The node opens by itself and has one text page and no options, so it only displays the
		// content.
		pellaNo.Manager.DialogueNodeData dialogue = new pellaNo.Manager.DialogueNodeData();
		dialogue.autoOpen = true;
		dialogue.randomNpc = false;
		dialogue.text = new List<string>();
		dialogue.text.Add(content);
		dialogue.options = new List<pellaNo.Manager.DialogueOptionData>();

		// The display name comes from KPPNPCComponent when present; otherwise the Npc keeps its
		// defaults.
		AppProtos.Npc npcData = new AppProtos.Npc();
		KPPNPCComponent npcComponent = npc.GetComponent<KPPNPCComponent>();
		if (npcComponent != null)
		{
			npcData.displayName = npcComponent.NPC_Name;
		}
		m_dialogue = DialogueBox.Create(dialogue, npcData, npc.transform, 0f);
		m_dialogue.Open();
	}
}
