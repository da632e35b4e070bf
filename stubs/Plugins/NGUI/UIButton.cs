// Stand-in for NGUI's clickable controls: UIButtonColor, UIButton, UIToggle and UIInput.
// A click arrives as NGUI's "OnClick" message (GameObject.SendMessage("OnClick")) and runs the control's
// EventDelegate list; an input's Submit runs its onSubmit list.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Colours a target widget after the control's state.</summary>
public class UIButtonColor : MonoBehaviour
{
	/// <summary>The control's state.</summary>
	public enum State
	{
		Normal,
		Hover,
		Pressed,
		Disabled,
	}

	GameObject mTweenTarget;
	State mState = State.Normal;

	/// <summary>Colour when normal.</summary>
	public Color defaultColor = Color.white;

	/// <summary>Colour when disabled.</summary>
	public Color disabledColor = Color.grey;

	/// <summary>Colours when hovered and pressed.</summary>
	public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
	public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);

	/// <summary>The object whose widget is coloured; this object unless set.</summary>
	public GameObject tweenTarget
	{
		get { return mTweenTarget != null ? mTweenTarget : gameObject; }
		set { mTweenTarget = value; }
	}

	/// <summary>The current state.</summary>
	public State state
	{
		get { return mState; }
		set { SetState(value, false); }
	}

	/// <summary>Sets the state and colours the target widget.</summary>
	public virtual void SetState(State newState, bool instant)
	{
		mState = newState;
		UIWidget widget = tweenTarget.GetComponent<UIWidget>();
		if (widget == null)
		{
			return;
		}
		switch (newState)
		{
			case State.Hover:
				widget.color = hover;
				break;
			case State.Pressed:
				widget.color = pressed;
				break;
			case State.Disabled:
				widget.color = disabledColor;
				break;
			default:
				widget.color = defaultColor;
				break;
		}
	}
}

/// <summary>A button: a click runs the onClick list.</summary>
public class UIButton : UIButtonColor
{
	/// <summary>What a click runs.</summary>
	public List<EventDelegate> onClick = new List<EventDelegate>();

	string mNormalSprite;

	/// <summary>
	/// Whether the button takes clicks: the component is enabled and its collider (if any) too.
	/// Setting it switches the collider (or the component) and shows the Normal or Disabled state.
	/// </summary>
	public bool isEnabled
	{
		get
		{
			if (!enabled)
			{
				return false;
			}
			Collider col = GetComponent<Collider>();
			return col == null || col.enabled;
		}
		set
		{
			Collider col = GetComponent<Collider>();
			if (col != null)
			{
				col.enabled = value;
			}
			else
			{
				enabled = value;
			}
			SetState(value ? State.Normal : State.Disabled, false);
		}
	}

	/// <summary>The sprite shown in the Normal state; setting it shows it on the target sprite.</summary>
	public string normalSprite
	{
		get { return mNormalSprite; }
		set
		{
			mNormalSprite = value;
			UISprite sprite = tweenTarget.GetComponent<UISprite>();
			if (sprite != null && state == State.Normal)
			{
				sprite.spriteName = value;
			}
		}
	}

	/// <summary>NGUI's click message: runs the onClick list when the button is enabled.</summary>
	protected virtual void OnClick()
	{
		if (isEnabled)
		{
			EventDelegate.Execute(onClick);
		}
	}
}

/// <summary>A check box: a click flips the value, and a change runs the onChange list.</summary>
public class UIToggle : MonoBehaviour
{
	/// <summary>What a change of value runs.</summary>
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive;

	/// <summary>Checked or not.</summary>
	public bool value
	{
		get { return mIsActive; }
		set { Set(value); }
	}

	/// <summary>Sets the value; a change runs the onChange list.</summary>
	public void Set(bool state)
	{
		if (mIsActive == state)
		{
			return;
		}
		mIsActive = state;
		EventDelegate.Execute(onChange);
	}

	/// <summary>NGUI's click message: flips the value.</summary>
	protected virtual void OnClick()
	{
		if (enabled)
		{
			Set(!mIsActive);
		}
	}
}

/// <summary>A text entry box: submitting it runs the onSubmit list.</summary>
public class UIInput : MonoBehaviour
{
	string mValue = string.Empty;

	/// <summary>What submitting the text runs.</summary>
	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	/// <summary>Most characters kept; 0 for any number.</summary>
	public int characterLimit;

	/// <summary>The text entered, cut to characterLimit.</summary>
	public string value
	{
		get { return mValue; }
		set
		{
			mValue = value ?? string.Empty;
			if (characterLimit > 0 && mValue.Length > characterLimit)
			{
				mValue = mValue.Substring(0, characterLimit);
			}
		}
	}

	/// <summary>Submits the text (as the Enter key does): runs the onSubmit list while the input is active.</summary>
	public void Submit()
	{
		if (gameObject.activeInHierarchy)
		{
			EventDelegate.Execute(onSubmit);
		}
	}
}
