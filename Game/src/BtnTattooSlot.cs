/*
 * Tracks how one tattoo slot looks when enabled and when selected. Disabling turns off the
 * collider, dims the label and background, and also clears selection, so a disabled slot is never
 * left selected. Initialize starts the slot disabled.
 */
using UnityEngine;

public class BtnTattooSlot : MonoBehaviour 
{
	public UISprite sprDefaultBg;
	public UISprite sprSelectedBg;
	public UISprite sprCheckmark;
	public BoxCollider itemCollider;
	public UIButton btnTattooItem;
	public UILabel lblTattooSlot;

	private bool _isSelected;

	private Color _disabledColor = new Color32(255, 255, 255, 89);

	public bool IsSelected
	{
		get { return _isSelected; }
	}

	public void Initialize() 
	{
		SetEnabled(false);
	}

	public void SetEnabled(bool argEnabled) 
	{
		itemCollider.enabled = argEnabled;
		if (argEnabled)
		{
			sprDefaultBg.color = Color.white;
			lblTattooSlot.alpha = 1f;
		}
		else
		{
			lblTattooSlot.alpha = 0.4f;
			sprDefaultBg.color = _disabledColor;
			SetSelected(false);
		}
	}

	public void SetSelected(bool argIsSelected)
	{
		_isSelected = argIsSelected;
		sprSelectedBg.enabled = argIsSelected;
		sprCheckmark.enabled = argIsSelected;
	}
}
