using UnityEngine;

/// <summary>
/// Floating "+amount" text left where a reward was collected; it rises and fades, then removes
/// itself.
/// </summary>
public class RewardLabel : MonoBehaviour
{
	[SerializeField]
	private UILabel label;
	[SerializeField]
	private float lifeTime = 1.5f;
	[SerializeField]
	private float riseSpeed = 60f;

	private float age;

	public void Init(int value, Color color)
	{
		if (label != null)
		{
			label.text = (value >= 0 ? "+" : string.Empty) + value;
			label.color = color;
		}
	}

	private void Update()
	{
		age += Time.deltaTime;
		transform.localPosition += new Vector3(0f, riseSpeed * Time.deltaTime, 0f);
		if (label != null)
		{
			label.alpha = Mathf.Clamp01(1f - age / lifeTime);
		}
		if (age >= lifeTime)
		{
			Destroy(gameObject);
		}
	}
}
