/*
 * Wires eight tattoo slot buttons, one per arm and leg position, to subcategory ids and a shared
 * click handler. It also keeps a map from subcategory id to button for later lookup. Initialize
 * must run once before GetTattooBtn, and it leaves every button disabled until EnableAll(true) is
 * called.
 */
using UnityEngine;
using System.Collections.Generic;

public class CustomizationTattooController : MonoBehaviour
{
	public BtnTattooSlot btnBicepL;
	public BtnTattooSlot btnBicepR;
	public BtnTattooSlot btnForearmL;
	public BtnTattooSlot btnForearmR;
	public BtnTattooSlot btnThighL;
	public BtnTattooSlot btnThighR;
	public BtnTattooSlot btnCalfL;
	public BtnTattooSlot btnCalfR;
		
	public GameObject tattooHeader;

	/// <summary>
	/// Filled only by SetupTattooBtn; calling Initialize a second time would throw on the duplicate
	/// ids.
	/// </summary>
	private Dictionary<uint, BtnTattooSlot> _subCatToTattooBtn = new Dictionary<uint, BtnTattooSlot>();

	/// <summary>
	/// The list must hold at least eight ids, in the order used below: left then right bicep,
	/// forearm, thigh and calf.
	/// </summary>
	public void Initialize(List<uint> argSubCategoryIds, MonoBehaviour argTarget, string argMethodName)
	{
		SetupTattooBtn(btnBicepL,   	argSubCategoryIds[0], argTarget, argMethodName);
		SetupTattooBtn(btnBicepR,   	argSubCategoryIds[1], argTarget, argMethodName);
		SetupTattooBtn(btnForearmL, 	argSubCategoryIds[2], argTarget, argMethodName);
		SetupTattooBtn(btnForearmR, 	argSubCategoryIds[3], argTarget, argMethodName);
		SetupTattooBtn(btnThighL,		argSubCategoryIds[4], argTarget, argMethodName);
		SetupTattooBtn(btnThighR,		argSubCategoryIds[5], argTarget, argMethodName);
		SetupTattooBtn(btnCalfL,		argSubCategoryIds[6], argTarget, argMethodName);
		SetupTattooBtn(btnCalfR,		argSubCategoryIds[7], argTarget, argMethodName);

		EnableAll (false);
	}

	public void ShowHeader()
	{
		tattooHeader.SetActive(true);
	}

	public void HideHeader()
	{
		tattooHeader.SetActive(false);
	}

	public void SelectAll(bool argSelect)
	{
		btnBicepL.SetSelected(argSelect);
		btnBicepR.SetSelected(argSelect);
		btnForearmL.SetSelected(argSelect);
		btnForearmR.SetSelected(argSelect);
		btnThighL.SetSelected(argSelect);
		btnThighR.SetSelected(argSelect);
		btnCalfL.SetSelected(argSelect);
		btnCalfR.SetSelected(argSelect);
	} 

	public void EnableAll (bool argEnable)
	{
		btnBicepL.SetEnabled (argEnable);
		btnBicepR.SetEnabled (argEnable);
		btnForearmL.SetEnabled (argEnable);
		btnForearmR.SetEnabled (argEnable);
		btnThighL.SetEnabled (argEnable);
		btnThighR.SetEnabled (argEnable);
		btnCalfL.SetEnabled (argEnable);
		btnCalfR.SetEnabled (argEnable);
	}

	public BtnTattooSlot GetTattooBtn(uint argSubCat)
	{
		// Throws KeyNotFoundException for an id that was not passed to Initialize.
		return _subCatToTattooBtn[argSubCat];
	}

	private void SetupTattooBtn (BtnTattooSlot argTattooBtn, uint argSubCatId, MonoBehaviour argTarget, string argMethodName)
	{
		// Each button gets its own delegate that calls argMethodName on argTarget by name, passing
		// the slot's subcategory id as its int parameter.
		EventDelegate myCallback   = new EventDelegate();
		myCallback.target          = argTarget;
		myCallback.methodName      = argMethodName;
		myCallback.parameters[0].value = (int)argSubCatId;
		myCallback.parameters[0].expectedType = typeof(int);
		argTattooBtn.btnTattooItem.onClick.Add(myCallback);
		
		_subCatToTattooBtn.Add(argSubCatId, argTattooBtn);
	}
}
