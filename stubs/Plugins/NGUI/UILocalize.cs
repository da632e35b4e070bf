// Stand-in for NGUI's UILocalize: what an editor-made prefab puts on a label that the code never sets, naming its
// text by a localization key.
using UnityEngine;

/// <summary>Shows the text of its key, in the current language, on the label of its object when the object shows.</summary>
public class UILocalize : MonoBehaviour
{
	/// <summary>The key looked up in <see cref="Localization"/>.</summary>
	public string key;

	void OnEnable()
	{
		UILabel label = GetComponent<UILabel>();
		if (label != null && !string.IsNullOrEmpty(key))
		{
			label.text = Localization.Get(key);
		}
	}
}
