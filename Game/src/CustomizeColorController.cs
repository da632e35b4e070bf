/*
 * Builds a scrolling grid of color swatch buttons for one customization subcategory and tracks
 * them for selection and lookup by color integer. Initialize positions the panel, creates the
 * swatches through CreateColorSwatch, and resets the scroll view. SelectColor and GetColorSwatch
 * then search that list.
 */
using UnityEngine;
using System.Collections.Generic;

public class CustomizeColorController : MonoBehaviour
{
	public UIGrid 		gridColors;
	public GameObject	parentColors;
	public UIScrollView scrollviewColors;
	public BtnColorSwatch colorSwatchPrefab;
	
	public Transform	colorPosHigh;
	public Transform 	colorPosLow;
	
	private Color 		_defaultSkinColor = new Color32(246, 204, 195, 255);

	private List<BtnColorSwatch> colorList;
	/// <summary>
	/// Returns null when no swatch was created. Before Initialize the list is null, so this throws.
	/// </summary>
	public BtnColorSwatch FirstColor
	{
		get
		{
			if (colorList.Count > 0)
			{
				return colorList[0];
			}
			else
			{
				return null;
			}
		}
	}

	public void Initialize(int argSubCatId, bool isLow, List<Color> argColors, EventDelegate argOnSelect, int argSkinColorInt = 0)
	{
		if (isLow)
		{
			parentColors.transform.position = colorPosLow.position;
		}
		else
		{
			parentColors.transform.position = colorPosHigh.position;
		}

		colorList = new List<BtnColorSwatch>();
		
		// Hair color and eye shadow color get a leading no-color swatch built from the skin color
		// integer, so it comes first in the list and in FirstColor.
		if (argSubCatId == (int)(CustomizationMenu.SubCategories.hairColor) || argSubCatId == (int)(CustomizationMenu.SubCategories.eyeShadowColor))
		{
			Color possibleNone = WELBEREXUtilities.IntegerToColor(argSkinColorInt);
			CreateColorSwatch(possibleNone, argOnSelect, argSubCatId, true);
		}
		
		for (int i = 0; i < argColors.Count; ++i)
		{
			CreateColorSwatch(argColors[i], argOnSelect, argSubCatId, false);
		}

		scrollviewColors.ResetPosition();
	}

	private void CreateColorSwatch(Color argColor, EventDelegate argOnSelect, int argSubCatId, bool argIsNoColor = false)
	{
		int newColorInt = WELBEREXUtilities.ColorToInteger(argColor);
		
		BtnColorSwatch newItem = GameObject.Instantiate(colorSwatchPrefab) as BtnColorSwatch;
		newItem.transform.parent = gridColors.transform;
		newItem.transform.localScale = Vector3.one;
		newItem.dragScrollview.scrollView = scrollviewColors;
		
		// The passed-in EventDelegate is given this swatch's parameters before it is added:
		// parameter 0 is the color integer and parameter 1 is the swatch itself.
		argOnSelect.parameters[0] = new EventDelegate.Parameter(newColorInt);
		argOnSelect.parameters[0].expectedType = typeof(int);
		
		argOnSelect.parameters[1] = new EventDelegate.Parameter(newItem);
		argOnSelect.parameters[1].expectedType = typeof(BtnColorSwatch);

		EventDelegate.Add(newItem.btnSelect.onClick, argOnSelect);
		
		// Skin swatches display the color averaged with a fixed default skin tone. For example, a
		// red channel of 1.0 averaged with the default's 246/255 shows about 0.98. The color
		// integer was taken before this blend, so the stored value stays unblended.
		if (argSubCatId == (int)(CustomizationMenu.SubCategories.skinColor))
		{
			argColor = (argColor + _defaultSkinColor) * 0.5f;
		}
		
		if (!argIsNoColor)
		{
			newItem.Initialize(argColor, newColorInt);
		}
		else
		{
			newItem.InitializeNoColor(argColor);
		}
		
		colorList.Add(newItem);
	}
	
	public void SelectColor(int argColor)
	{
		// Marks every matching swatch as selected; other swatches are not deselected here.
		for (int i = 0; i < colorList.Count; ++i)
		{
			int colorInt = WELBEREXUtilities.ColorToInteger(colorList[i].Color);
			if (colorInt == argColor)
			{
				colorList[i].SetSelected(true);
			}
		}
	}
	
	public void ClearColors()
	{
		// Only the grid's game objects are destroyed; colorList is replaced on the next
		// Initialize.
		List<Transform> childrenList = gridColors.GetChildList();
		for(int i = 0; i < childrenList.Count; i++)
		{
			Destroy(childrenList[i].gameObject);
		}
	}
	
	public BtnColorSwatch GetColorSwatch(int argColorInt)
	{
		// Returns the first swatch whose stored integer matches, or null if none does.
		for (int i = 0; i < colorList.Count; ++i)
		{
			if (colorList[i].ColorInt == argColorInt)
			{
				return colorList[i];
			}
		}
		
		return null;
	}
}
