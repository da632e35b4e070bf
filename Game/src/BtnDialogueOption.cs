/*
 * A MonoBehaviour whose Start and Update do nothing and hold no state.
 */
using UnityEngine;

public class BtnDialogueOption : MonoBehaviour
{
	void Start ()
	{
	}

	void Update ()
	{
	}
}
