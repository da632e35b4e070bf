using pellaNo;

/// <summary>
/// Raised by a dialogue window when it has finished opening or closing.
/// </summary>
public class stDialogueEvent : gtEvent
{
	public WELBEREXDialogueUIObject Window { get; private set; }

	public stDialogueEvent(stDialogueEventType type, WELBEREXDialogueUIObject window)
		: base(type, window != null ? window.gameObject : null, window)
	{
		Window = window;
	}
}
