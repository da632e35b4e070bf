/// <summary>
/// Called when a dialogue option's button is pressed, with the option and its callback data.
/// </summary>
public delegate void DialogueButtonCallback(DialogueOption option, object callbackData);
