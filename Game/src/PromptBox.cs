/*
 * Creates a hidden prompt window under the UI manager's window root. The window destroys itself
 * after closing. An overload fills header and body and moves it to a tutorial marker.
 */
using UnityEngine;
using pellaNo.Objects;

public class PromptBox : Window
{

	private static readonly string prefabPath = "Prefabs/UI/Windows/PromptBox";

	public static PromptBox Create()
	{
		PromptBox prefab = Resources.Load(prefabPath, typeof(PromptBox)) as PromptBox;
		if(prefab == false)
		{
			return null;
		}
		
		PromptBox result = Instantiate(prefab) as PromptBox;
		result.transform.parent = gtSingleton<UiManager>.Instance.WindowRoot;
		result.transform.localScale = Vector3.one;
		result.gameObject.SetActive(false);
		// After closing finishes, the prompt detaches from its parent and destroys its game
		// object.
		EventDelegate.Add(result.onCloseComplete, result.CloseCompleteCallback);
		return result;
	}

	/// <summary>
	/// A prompt with a header and body, placed at the tutorial marker's position.
	/// </summary>
	public static PromptBox Create(string header, string body, TutorialMarker marker)
	{
		PromptBox result = Create();
		// A null from a failed prefab load is passed back unchanged.
		if (result != null)
		{
			result.headerLabel.text = header;
			result.Init(body);
			result.transform.position = marker.getPosition();
		}
		return result;
	}

	void CloseCompleteCallback()
	{
		transform.parent = null;
		Destroy(gameObject);
	}

	public void Init(string body)
	{
		bodyLabel.text = body;
		IsInitialized = true;
	}

	public override bool Open()
	{
		// Create left the object inactive, so it is activated before the base open.
		gameObject.SetActive(true);

		if(base.Open())
		{
			return true;
		}
		
		return false;
	}
}
