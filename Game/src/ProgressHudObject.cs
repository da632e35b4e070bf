/*
 * Drives one progress widget: an optional label, a bar sprite whose pixel width follows a 0–1
 * progress value, and an optional button. Awake must run before SetProgress, because it records
 * the bar's starting width as the full-width reference.
 */
using UnityEngine;



public class ProgressHudObject : MonoBehaviour 
{
	#region Serialized Variables
	[SerializeField] UILabel label;
	
	[SerializeField] UISprite progressBarImg;
	
	[SerializeField] UIButton button;
	[SerializeField] bool showButton = false;
	#endregion
	
	#region Member Variables
	float initializeWidth = 0;
	#endregion
	
	#region Properties
	public float CurProgress { get; private set;}

	public bool ShowButton 
	{
		get
		{
			return showButton;
		}
		
		set
		{
			showButton = value;
			
			if(button)
			{
				button.gameObject.SetActive(showButton);
			}
		}
	}
	#endregion
	
	void Awake()
	{
		ShowButton = showButton;
		
		if(progressBarImg)
		{
			initializeWidth = progressBarImg.localSize.x;
		}
	}
	
	public void SetDisplayText(string text)
	{
		if(label)
		{
			label.text = text;
		}
	}
	
	/// <summary>
	/// Example: a 200-pixel bar at 0.333 gives ceil(66.6) = 67, while values below 0 or above 1
	/// clamp to 0 or 200.
	/// </summary>
	public void SetProgress(float progress)
	{
		CurProgress = progress;
		
		if(progressBarImg)
		{
			int value = Mathf.CeilToInt(Mathf.Clamp(CurProgress * initializeWidth, 0, initializeWidth));
			
			progressBarImg.width = value;
		}
	}
	
	public void SetButtonCallback(EventDelegate callback)
	{
		if(button)
		{
			EventDelegate.Add(button.onClick, callback);
		}
	}
	
	public UILabel DisplayText
	{
		get
		{
			return label;
		}
	}
}
