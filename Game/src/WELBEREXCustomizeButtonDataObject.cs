/*
 * Keeps a customization button's lock images and label in sync each frame. When the player
 * character manager reports the id locked, inactive child images are shown, and when it reports
 * the id unlocked, active ones are hidden. isLocked changes only when an image is toggled.
 * ButtonText is written to the first child text once, until updateText asks for it again.
 */
using System;
using pellaNo;
using pellaNo.Objects;
using pellaNo.UI;
using AppProtos;

public class WELBEREXCustomizeButtonDataObject : UnityEngine.MonoBehaviour{

    public string customizeID;
    public bool TabActive = false;
    public bool isLocked = false;
    [UnityEngine.HideInInspector]
    public string ButtonText;
    private bool updatedText = false;

    public bool updateText
    {
        set
        {
            // Setting true clears the done flag so the text is written again next frame; setting
            // false marks it as already written.
            updatedText = !value;
        }
    }
    

    void Update()
    {
        if (WELBEREXPlayerCharacterManager.Instance != null)
        {

            if (WELBEREXPlayerCharacterManager.Instance.IsCustomizationLocked(customizeID)) {

                for (int i = 0; i < transform.childCount; i++)
                {
                    pellaNo.UI.gtImage temp = transform.GetChild(i).GetComponent<pellaNo.UI.gtImage>();
                    // Only images whose state differs are toggled, so each frame after the first
                    // does nothing.
                    if (temp != null && !temp.gameObject.activeInHierarchy)
                    {
                        isLocked = true;
                        temp.gameObject.SetActive(true);
                    }
                }
            }
            else {
                for (int i = 0; i < transform.childCount; i++)
                {

                    pellaNo.UI.gtImage temp = transform.GetChild(i).GetComponent<pellaNo.UI.gtImage>();
                    if (temp != null && temp.gameObject.activeInHierarchy)
                    {
                        isLocked = false;
                        temp.gameObject.SetActive(false);
                    }

                }
            }
        }

        if (!updatedText && !String.IsNullOrEmpty(ButtonText)) {

            // The text goes only into the first gtUIText found among the children.
            gtUIText[] temp = transform.GetComponentsInChildren<gtUIText>();
            if (temp.Length > 0 && temp[0] != null)
            {
                temp[0].text.text = ButtonText;
                updatedText = true;
            }

        }
    }
}
