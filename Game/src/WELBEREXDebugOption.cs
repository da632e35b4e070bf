using UnityEngine;

/// <summary>
/// One row in the debug options list; the colours are shared by every row.
/// </summary>
public class WELBEREXDebugOption : MonoBehaviour
{
    public UIButton button;         // Button to trigger event if applicable
    public UISprite sprite;         // Sprite for the button
    public UILabel label;           // Label for the button             
    public UILabel valueLabel;      // Label for a value
    public UIInput input;           // Input box for changing a value

    /// <summary>
    /// Dark green, semi-transparent, for options that are on.
    /// </summary>
    private static Color enabledColor = new Color(0.0f, 0.4f, 0.0f, 0.7f);
    /// <summary>
    /// Translucent black for options that are off.
    /// </summary>
    private static Color disabledColor = new Color(0.0f, 0.0f, 0.0f, 0.6f);
    private static Color dirColor = Color.white;
    private static Color dirLabelColor = Color.black;
}
