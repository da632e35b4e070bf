using UnityEngine;
using pellaNo.UI;

/// <summary>
/// A uGUI progress bar: a filled image showing cur/max and a title. With interpolate set, the
/// fill moves toward a new value over fillTime seconds instead of jumping.
/// </summary>
public class WELBEREXProgressBarUIObject : gtUIObject
{
	public gtImage fillImage;
	public gtUIText titleText;
	public bool interpolate = false;
	public float fillTime = 0.5f;

	private float targetFill;
	private float startFill;
	private float elapsed;

	public override void Start()
	{
		base.Start();
		if (fillImage != null)
		{
			fillImage.Start();
		}
		if (titleText != null)
		{
			titleText.Start();
		}
	}

	public void SetValue(float cur, float max)
	{
		targetFill = max > 0f ? Mathf.Clamp01(cur / max) : 0f;
		if (fillImage == null || fillImage.image == null)
		{
			return;
		}
		if (interpolate && fillTime > 0f)
		{
			startFill = fillImage.image.fillAmount;
			elapsed = 0f;
		}
		else
		{
			fillImage.image.fillAmount = targetFill;
		}
	}

	public void SetTitle(string title)
	{
		if (titleText != null)
		{
			titleText.SetText(title);
		}
	}

	private void Update()
	{
		if (interpolate && fillImage != null && fillImage.image != null && fillImage.image.fillAmount != targetFill)
		{
			elapsed += Time.deltaTime;
			fillImage.image.fillAmount = Mathf.Lerp(startFill, targetFill, Mathf.Clamp01(elapsed / fillTime));
		}
	}
}
