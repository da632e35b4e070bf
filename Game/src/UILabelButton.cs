using UnityEngine;

/// <summary>
/// A button with a text label, e.g. the social login buttons; HideButton leaves only the label.
/// </summary>
public class UILabelButton : MonoBehaviour
{
	public UIButton button;
	public UILabel lblBtnText;

	public void HideButton()
	{
		if (button != null)
		{
			button.gameObject.SetActive(false);
		}
	}
}
