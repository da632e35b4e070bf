using pellaNo;
using pellaNo.Objects;
using UnityEngine;
using pellaNo.UI;

/**
 * Responsible for controlling the display of the player's experience
 * points, players level, and overall strength (based on player level).
 */
public class WELBEREXTopHud : gtUIObject
{
    public WELBEREXProgressBarUIObject xpText;
    public WELBEREXProgressBarUIObject energyText;
    public gtUIText cashText;
    public gtUIText starsText;

    private int playerLevel;
    private int xpAmount;
    private int energyAmount;
    private float cashAmount;
    private float starsAmount;

    /// <summary>
    /// Each child is started before its text is set, so its references exist when written.
    /// </summary>
    public new void Start()
    {
        base.Start();

        xpText.Start();
        updateXpBar();

        energyText.Start();

        cashText.Start();
        // Cash and stars are shown from fields that nothing shown here assigns, so they display
        // the default value.
        cashText.text.text = cashAmount.ToString();

        starsText.Start();
        starsText.text.text = starsAmount.ToString();
    }

    /// <summary>
    /// The level label is read again from the player each time this is called.
    /// </summary>
    public void updateXpBar()
    {
        playerLevel = WELBEREXGameManager.Instance.Player.Level;
        xpText.SetTitle("Level " + playerLevel);
    }
}
