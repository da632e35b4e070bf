/*
 * Shows a single dialog with a title, body text and one button, animated through the Animator's
 * "show" and "hide" triggers. SetupDialog stores the texts plus a callback and data object, which
 * OnButtonClick passes back together. The showing flag turns repeated Show or Hide calls into
 * no-ops. OnStart caches the Animator from the same GameObject, so it must run before Show or
 * Hide.
 */
using pellaNo.Manager;
using pellaNo.UI;
using pellaNo.Objects;
using UnityEngine;

/// <summary>
/// A static component for notifying the client that dialogue is available. This can be triggered on map load, for example.
/// </summary>
public class WELBEREXDialogueManager : gtStaticComponent<WELBEREXDialogueManager>
{
	public gtUIText titleText;
	public gtUIText mainText;
    public gtButton button;
    public gtUIText buttonText;

    public delegate void ButtonClicked(object data);
    private ButtonClicked buttonCallback;
    private object buttonCallbackData;

	private Animator m_animator;
	private bool showing = false;

	override protected void OnStart()
	{
		titleText.Start();
		mainText.Start();
        button.Start();
        buttonText.Start();
		m_animator = this.gameObject.GetComponent<Animator>();
	}

    public void OnButtonClick()
    {
        buttonCallback(buttonCallbackData);
    }

	public void Show()
	{
		if (!showing)
		{
			showing = true;
			m_animator.SetTrigger("show");
		}
	}
	
	public void Hide()
	{
		if (showing)
		{
			m_animator.SetTrigger("hide");
			showing = false;
		}			
	}

    public void SetupDialog(string title, string main, string btnText, ButtonClicked btnCallback, object btnCallbackData)
    {
        // Each gtUIText wraps a text component whose text is set directly. Calling this again
        // replaces the earlier callback and data.
        titleText.text.text = title;
        mainText.text.text = main;
        buttonText.text.text = btnText;
        buttonCallback = btnCallback;
        buttonCallbackData = btnCallbackData;
    }
}
