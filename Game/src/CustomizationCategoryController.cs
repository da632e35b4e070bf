/*
 * Picks the male or female set of category header buttons from the player's gender, and lets
 * callers select a button by category id or select the first one. Initialize must run before
 * HeaderCategories, HasCategoryButtons or the select methods are used. ShowHeaders and HideHeaders
 * read the gender directly and toggle the two button groups.
 */
using UnityEngine;

public class CustomizationCategoryController : MonoBehaviour 
{
	public CustomizationHeaderButton[] customizeFemaleCats;
	public CustomizationHeaderButton[] customizeMaleCats;
	private CustomizationHeaderButton[] _headerCategories;
	
	public GameObject parentMaleButtons;
	public GameObject parentFemaleButtons;

	public CustomizationHeaderButton[] HeaderCategories
	{
		get
		{
			return _headerCategories;
		}
	}

	/// <summary>
	/// Needs Initialize first; an empty set returns false.
	/// </summary>
	public bool HasCategoryButtons ()
	{
		return _headerCategories.Length > 0;
	}

	public void Initialize()
	{
		if (WELBEREXGameManager.Instance.Player.Gender == Player.eGender.Male)
		{
			_headerCategories = customizeMaleCats;
		}
		else
		{
			_headerCategories = customizeFemaleCats;
		}
	}

	/// <summary>
	/// Marks and returns the first button whose CategoryId matches, or null when none matches or
	/// Initialize hasn't run; other buttons are not deselected.
	/// </summary>
	public CustomizationHeaderButton SelectCategory (int argCategoryId)
	{
		if (_headerCategories != null)
		{
			for (int i = 0; i < _headerCategories.Length; ++i)
			{
				if (_headerCategories [i].CategoryId == argCategoryId)
				{
					_headerCategories [i].SetSelected (true);
					return _headerCategories [i];
				}
			}
		}

		return null;
	}

	public CustomizationHeaderButton SelectFirstCategory ()
	{
		if (_headerCategories != null && _headerCategories.Length > 0)
		{
			_headerCategories [0].SetSelected (true);
			return _headerCategories [0];
		}

		return null;
	}


	/// <summary>
	/// Shows only the group for the player's gender and, by default, selects that group's first
	/// button, which must exist.
	/// </summary>
	public void ShowHeaders (bool argShowFirst = true)
	{
		if (WELBEREXGameManager.Instance.Player.Gender == Player.eGender.Female)
		{
			parentMaleButtons.SetActive (false);
			parentFemaleButtons.SetActive (true);
			if (argShowFirst)
			{
				customizeFemaleCats [0].SetSelected (true);
			}
		}
		else
		{
			parentFemaleButtons.SetActive (false);
			parentMaleButtons.SetActive (true);
			if (argShowFirst)
			{
				customizeMaleCats [0].SetSelected (true);
			}
		}
	}

	public void HideHeaders ()
	{
		parentMaleButtons.SetActive (false);
		parentFemaleButtons.SetActive (false);
	}

}
