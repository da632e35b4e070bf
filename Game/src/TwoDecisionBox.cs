/*
 * Creates a popup from a prefab, keeps each text and callback in a two-slot array indexed by Stage
 * (0 for stage 1, 1 for stage 2), and sends every button click to the slot of the current stage.
 * Create fills slot 0 with the stage 1 values and slot 1 with the stage 2 values, while
 * CreateOfferWall fills both slots alike and starts at index 1. Init wires the buttons once.
 * SetToStage2 then only swaps the labels, and a finished close destroys the box.
 */
using UnityEngine;
using pellaNo.Objects;

/// <summary>
/// Two-stage popup with two choices per stage, e.g. "free money / store" then "offers / video".
/// Texts are localization keys. Stage 2 replaces the stage 1 header, body and buttons; the close
/// button runs its callback in either stage.
/// </summary>
public class TwoDecisionBox : Window
{
	private static readonly string prefabPath = "Prefabs/UI/Windows/TwoDecisionBox";

	[SerializeField]
	private UIButton btnChoice1;
	[SerializeField]
	private UIButton btnChoice2;
	[SerializeField]
	private UILabel lblChoice1;
	[SerializeField]
	private UILabel lblChoice2;
	[SerializeField]
	private UIButton btnClose;

	/// <summary>
	/// Init replaces these with the caller's arrays, so the index-to-stage order is set by how
	/// Create and CreateOfferWall pack them.
	/// </summary>
	private string[] headers = new string[2];
	private string[] bodies = new string[2];
	private string[] choice1Texts = new string[2];
	private string[] choice2Texts = new string[2];
	private EventDelegate[] choice1Cbs = new EventDelegate[2];
	private EventDelegate[] choice2Cbs = new EventDelegate[2];
	private EventDelegate closeCb;

	public int Stage { get; private set; }

	/// <summary>
	/// A popup that starts in stage 1; null without a prefab.
	/// </summary>
	public static TwoDecisionBox Create(string header1, string body1, string header2, string body2,
		string choice1Stage1, string choice2Stage1, string choice1Stage2, string choice2Stage2,
		EventDelegate choice1Stage1Cb, EventDelegate choice2Stage1Cb, EventDelegate choice1Stage2Cb, EventDelegate choice2Stage2Cb,
		EventDelegate closeCb)
	{
		// When the prefab fails to load, Init is skipped and null is passed on to the caller.
		TwoDecisionBox box = CreateInstance();
		if (box != null)
		{
			box.Init(new string[] { header1, header2 }, new string[] { body1, body2 },
				new string[] { choice1Stage1, choice1Stage2 }, new string[] { choice2Stage1, choice2Stage2 },
				new EventDelegate[] { choice1Stage1Cb, choice1Stage2Cb }, new EventDelegate[] { choice2Stage1Cb, choice2Stage2Cb },
				closeCb, false);
		}
		return box;
	}

	/// <summary>
	/// A popup that shows only the offer-wall stage (stage 2); null without a prefab.
	/// </summary>
	public static TwoDecisionBox CreateOfferWall(string header, string body, string choice1, string choice2,
		EventDelegate choice1Cb, EventDelegate choice2Cb, EventDelegate closeCb)
	{
		TwoDecisionBox box = CreateInstance();
		if (box != null)
		{
			// Both slots hold the same values, so the box looks and acts the same whichever stage
			// is set later.
			box.Init(new string[] { header, header }, new string[] { body, body },
				new string[] { choice1, choice1 }, new string[] { choice2, choice2 },
				new EventDelegate[] { choice1Cb, choice1Cb }, new EventDelegate[] { choice2Cb, choice2Cb },
				closeCb, true);
		}
		return box;
	}

	private static TwoDecisionBox CreateInstance()
	{
		TwoDecisionBox prefab = (TwoDecisionBox)Resources.Load(prefabPath, typeof(TwoDecisionBox));
		if (!prefab)
		{
			return null;
		}

		TwoDecisionBox window = GameObject.Instantiate(prefab);
		window.transform.parent = gtSingleton<UiManager>.Instance.WindowRoot;
		window.transform.localScale = Vector3.one;
		window.transform.localPosition = Vector3.zero;
		return window;
	}

	private void Init(string[] headers, string[] bodies, string[] choice1Texts, string[] choice2Texts,
		EventDelegate[] choice1Cbs, EventDelegate[] choice2Cbs, EventDelegate closeCb, bool startInStage2)
	{
		this.headers = headers;
		this.bodies = bodies;
		this.choice1Texts = choice1Texts;
		this.choice2Texts = choice2Texts;
		this.choice1Cbs = choice1Cbs;
		this.choice2Cbs = choice2Cbs;
		this.closeCb = closeCb;

		// The lambdas read the arrays and Stage at click time, so a later SetToStage2 changes
		// which callback runs without adding new listeners.
		EventDelegate.Add(btnChoice1.onClick, () => ExecuteChoice(this.choice1Cbs));
		EventDelegate.Add(btnChoice2.onClick, () => ExecuteChoice(this.choice2Cbs));
		EventDelegate.Add(btnClose.onClick, () =>
		{
			if (this.closeCb != null)
			{
				this.closeCb.Execute();
			}
		});

		// The labels are filled while the object is still active; it is then hidden until Open
		// shows it.
		SetToStage2(startInStage2);

		gameObject.SetActive(false);
		IsInitialized = true;
	}

	private void ExecuteChoice(EventDelegate[] cbs)
	{
		// Stage is only ever 0 or 1, so this stays within the two-slot arrays; an empty slot makes
		// the click do nothing.
		EventDelegate cb = cbs[Stage];
		if (cb != null)
		{
			cb.Execute();
		}
	}

	/// <summary>
	/// Shows the texts and choices of stage 2, or of stage 1 when false.
	/// </summary>
	public void SetToStage2(bool stage2)
	{
		// For example, SetToStage2(true) gives Stage 1, and the header shown is headers[1], which
		// is header2 from Create.
		Stage = stage2 ? 1 : 0;
		headerLabel.text = Localization.Get(headers[Stage]);
		bodyLabel.text = Localization.Get(bodies[Stage]);
		lblChoice1.text = Localization.Get(choice1Texts[Stage]);
		lblChoice2.text = Localization.Get(choice2Texts[Stage]);
	}

	protected override void Awake()
	{
		base.Awake();
		// The box destroys itself once closing completes, so each instance is opened once; Create
		// must be called again for a new one.
		EventDelegate.Add(onCloseComplete, new EventDelegate(Destroy), false);
	}

	public override bool Open()
	{
		gameObject.SetActive(true);
		return base.Open();
	}

	/// <summary>
	/// Back behaves like the close button; with no close callback it reports the back press as
	/// unhandled.
	/// </summary>
	public override bool Back()
	{
		if (closeCb != null)
		{
			closeCb.Execute();
			return true;
		}
		return false;
	}
}
