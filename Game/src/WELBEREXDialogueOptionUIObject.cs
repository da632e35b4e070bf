/*
 * Represents one selectable dialogue option. Init starts its child image and text components,
 * caches its Animator and paints the background in the Default colour. StyleOption with option
 * data switches the colour to Green when a cost named "cash" is above zero. Clicks are raised as a
 * Click gtTouchEvent from this GameObject.
 */
using UnityEngine;
using pellaNo;
using pellaNo.UI;
using pellaNo.Manager;

public class WELBEREXDialogueOptionUIObject : gtUIObject
{
	/// <summary>
	/// Each value except Count is used as an index into dialogueOptionColours. The eleven real
	/// values match the eleven colours, so their order must stay aligned. Count has no colour, and
	/// StyleOption(Count) would index past the end of the array.
	/// </summary>
	public enum DialogueOptionType {
		Default,
		Orange,
		Green,
		Blue,
		Red,
		Purple,
		Yellow,
		DialogueBlue,
		DateRed,
		Locked,
		Champagne,
		Count
	}

	/// <summary>
	/// Because the field is serialized, values saved in the inspector replace these defaults.
	/// </summary>
	[SerializeField] private Color[] dialogueOptionColours = {
		new Color(221.0f / 255.0f, 247.0f / 255.0f, 254.0f / 255.0f),
        new Color(255.0f / 255.0f, 179.0f / 255.0f, 104.0f / 255.0f),
		new Color(154.0f / 255.0f, 242.0f / 255.0f, 137.0f / 255.0f),
		new Color(122.0f / 255.0f, 166.0f / 255.0f, 255.0f / 255.0f),
		new Color(255.0f / 255.0f, 98.0f / 255.0f, 104.0f / 255.0f),
		new Color(192.0f / 255.0f, 121.0f / 255.0f, 239.0f / 255.0f),
		new Color(219.0f / 255.0f, 188.0f / 255.0f, 83.0f / 255.0f),
        new Color(130.0f / 255.0f, 234.0f / 255.0f, 250.0f / 255.0f),
        new Color(252.0f / 255.0f, 148.0f / 255.0f, 204.0f / 255.0f),
        new Color(167.0f / 255.0f, 176.0f / 255.0f, 182.0f / 255.0f),
        new Color(242.0f / 255.0f, 233.0f / 255.0f, 155.0f / 255.0f)
    };

	protected Animator m_animator;
	
	public gtImage mainBackground;
	public gtImage overlay;
	public gtImage textBarBack;
	public gtImage textBarFront;
    public gtUIText optionText;
	public GameObject costIconContainer;
	
	public float MinimumWidth = 350.0f;
	public float MaximumWidth = 350.0f;

	protected override void Init()
	{
		base.Init ();
		mainBackground.Start ();
		overlay.Start ();
		textBarBack.Start ();
		textBarFront.Start ();
        optionText.Start();
		m_animator = GetComponent<Animator>();		
		
		//by default all options are coloured the same
		StyleOption (DialogueOptionType.Default);
	}

	public void OnClick() {	
		// The event carries Vector3.zero as its position, so listeners can only identify the
		// option through the sender GameObject.
		gtTouchEvent new_event = new gtTouchEvent (ETouchEvent_Type.Click, Vector3.zero, this.gameObject);
		Raise (new_event);
	}

	public virtual void SetOptionText(string text) {
        optionText.text.text = text;
	}
	
	public virtual void StyleOption(DialogueOptionData option) {
		//find colour
		for (int i = 0; i < option.costs.Count; i++) {
			if (option.costs[i].costName == "cash" && option.costs[i].costValue > 0) {
				StyleOption(DialogueOptionType.Green);
				break;
			}
		}
	}
	
	public virtual void StyleOption(DialogueOptionType optionType) {
		this.mainBackground.image.color = dialogueOptionColours[(int)optionType];
	}

	public virtual void AddCostIcon(GameObject obj, int xOffset)
	{
		// Setting transform.parent keeps the world position. The x offset is then added locally:
		// for example, a local x of 10 with xOffset 40 becomes 50. Assigning a Vector2 sets local
		// z to 0.
		obj.transform.parent = this.costIconContainer.transform;
		obj.transform.localPosition = new Vector2(obj.transform.localPosition.x + xOffset, obj.transform.localPosition.y);
	}
}
