/// <summary>
/// The states a dialogue window reports with stDialogueEvent.
/// </summary>
public enum stDialogueEventType
{
	Opened,
	Closed,
}
