using UnityEngine;
using pellaNo.Objects;

/// <summary>
/// Base for picker windows; only one picker is open at a time, as PickerManager decides.
/// </summary>
public abstract class Picker : Window
{
	[SerializeField]
	protected BtnItem[]	btnOptions; // List of available items to choose from
	[SerializeField]
	protected UIButton	btnChooseItem;
	[SerializeField]
	protected UIButton	btnCancel;

	protected EventDelegate	callback;

	protected BtnItem		curSelected;

	public override bool Open()
	{
		if(gtSingleton<PickerManager>.Instance.OpenPicker(this))
		{
			return base.Open();
		}

		return false;
	}

	public override bool Close()
	{
		if(gtSingleton<PickerManager>.Instance.ClosePicker(this))
		{
			// Cleared only when the manager accepts the close, so a refused close leaves the
			// picker usable.
			IsInitialized = false;
			return base.Close();
		}

		return false;
	}


	// Inherited classes need to call Init at the end of their functionality
	protected override void Awake()
	{
		base.Awake();
		EventDelegate.Add(btnCancel.onClick, new EventDelegate(() =>
		{ 
			Close(); 
		}));
	}

	public override bool Back()
	{
		return Close();
	}

	protected void Init()
	{
		// The prefab must be on the 3D_UI layer; a mismatch only asserts and still continues.
		if(gameObject.layer != LayerMask.NameToLayer("3D_UI"))
		{
			CIEDebug.Assert(false, "Picker menu has the wrong layer set in it's prefab. Should be 3D_UI");
		}

		EventDelegate.Add(btnChooseItem.onClick, new EventDelegate(() =>  
		{ 
			// Choosing with nothing selected does nothing; otherwise the picker closes before the
			// callback runs.
			if(curSelected != null)
			{
				Close();
				callback.Execute();
			}
		}));
	}

	protected virtual void ItemSelected(BtnItem itemOption)
	{
		// Keeps exactly one option highlighted; selecting the same option again leaves it as it
		// is.
		if(curSelected != itemOption)
		{
			if(curSelected != null)
			{
				curSelected.SetSelected(false);
			}
			
			curSelected = itemOption;
			curSelected.SetSelected(true);
		}
	}

	// Creates a new Event Delegate that executes the ItemSelected function
	// 'itemOption' will be passed into the 'ItemSelected' function.
	protected EventDelegate CreateBtnDel(BtnItem itemOption)
	{
		EventDelegate showDialogDel = new EventDelegate();
		showDialogDel.target = this;
		showDialogDel.methodName = "ItemSelected";
		// NGUI passes the stored BtnItem into ItemSelected when the button is clicked.
		showDialogDel.parameters[0].expectedType = typeof(BtnItem);
		showDialogDel.parameters[0].value = itemOption;
		return showDialogDel;
	}
}
