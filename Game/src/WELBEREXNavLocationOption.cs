/*
 * A location option UI that also starts its optional lock icon and level text after the base
 * initialisation.
 */
using pellaNo.UI;

public class WELBEREXNavLocationOption : WELBEREXDialogueOptionUIObject
{
    public gtImage lockIcon;
    public gtUIText lockText;

    protected override void Init()
    {
        base.Init();

        if (lockIcon != null)
        {
            lockIcon.Start();
        }

        if (lockText != null)
        {
            lockText.Start();
        }
    }
}
