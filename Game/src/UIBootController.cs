using UnityEngine;

/// <summary>
/// Sits on the boot UI's root and keeps the loading bar's progress, from 0 to 1; each boot step
/// adds its share.
/// </summary>
public class UIBootController : MonoBehaviour
{
	public float LoadingProgress { get; private set; }

	public void Initialize()
	{
		LoadingProgress = 0f;
	}

	public void IncLoadingProgress( float amount )
	{
		LoadingProgress = Mathf.Clamp01( LoadingProgress + amount );
	}
}
