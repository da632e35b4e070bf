/*
 * Shows a stage scene's localized name on a button; SetInfo clears any existing click handlers
 * before adding the callback, so only one remains.
 */
using UnityEngine;

public class BtnTheme : MonoBehaviour 
{
	#region member variables
	[SerializeField]
	private UILabel typeNameLbl;
	
	[SerializeField]
	private UIButton btnConfirm;
	#endregion
	
	#region Private interface
	private void Awake()
	{
	}
	#endregion
	
	#region Public interface
	public void SetInfo(pellaNo.GameSystems.SProjectStageScene stageinfo, EventDelegate callback)
	{
		typeNameLbl.text = Localization.Get(stageinfo.displayName);
		
		if(btnConfirm.onClick.Count > 0)
		{
			btnConfirm.onClick.Clear();
		}
		EventDelegate.Add(btnConfirm.onClick, callback);
	}
	#endregion
}
