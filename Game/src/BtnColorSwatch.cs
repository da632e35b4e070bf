using UnityEngine;

/// <summary>
/// One colour choice in the closet's colour strip; the "no colour" swatch shows the skin colour
/// with a crossed-out mark.
/// </summary>
public class BtnColorSwatch : MonoBehaviour
{
	public UIButton btnSelect;
	public UIDragScrollView dragScrollview;
	[SerializeField]
	private UISprite swatchSprite;
	[SerializeField]
	private GameObject selectedMark;
	[SerializeField]
	private GameObject noColorMark;

	/// <summary>
	/// The colour the swatch shows.
	/// </summary>
	public Color Color { get; private set; }
	/// <summary>
	/// The ARGB value the swatch stands for.
	/// </summary>
	public int ColorInt { get; private set; }
	public bool IsNoColor { get; private set; }

	public void Initialize(Color shownColor, int colorInt)
	{
		Color = shownColor;
		ColorInt = colorInt;
		IsNoColor = false;
		Show();
	}

	public void InitializeNoColor(Color shownColor)
	{
		Color = shownColor;
		ColorInt = WELBEREXUtilities.ColorToInteger(shownColor);
		IsNoColor = true;
		Show();
	}

	private void Show()
	{
		if (swatchSprite != null)
		{
			swatchSprite.color = Color;
		}
		if (noColorMark != null)
		{
			noColorMark.SetActive(IsNoColor);
		}
		SetSelected(false);
	}

	public void SetSelected(bool selected)
	{
		if (selectedMark != null)
		{
			selectedMark.SetActive(selected);
		}
	}
}
