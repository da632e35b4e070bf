using pellaNo;
using pellaNo.Objects;
using pellaNo.Manager;
using pellaNo.Rendering;
using pellaNo.GameSystems;
using UnityEngine;

/// <summary>
/// Labels the child tab buttons from the player's customization names and applies a customization
/// when one is tapped.
/// </summary>
public class WELBEREXTabController : MonoBehaviour {
	
	
    //! Holds the tabs which we control, and attachment types they control for lookups at the start of a new session
    [HideInInspector]
	public pellaNo.UI.gtButton[] TabButtons;
	
	public WELBEREXPlayerCharacterComponent targetPlayer;
	
	
	private bool updatedButtons;
	
	// Use this for initialization
	void Start () {
		
		if (targetPlayer == null)
		{
            // Tabs cannot label or apply anything without a target player, so startup fails hard.
            throw new gtException("Failed to get player Componet");
		}
		
        //! Go through and try to get the buttons in our children
        FillTabButtonArray();

        //! Update the button labels and add the touch callbacks
        UpdateTabButtons(true);
		
		// Reset after the first pass so Update keeps retrying labels until the player object
		// exists and some name is found.
		updatedButtons = false;
	}

    //! Goes through our tab buttons and updates their labels from the player character based on their attachment type
	public void UpdateTabButtons(bool addCallback)
	{
		if(TabButtons != null && TabButtons.Length > 0)
		{
			for(int i = 0; i < TabButtons.Length; i++)
			{
				WELBEREXCustomizeButtonDataObject info = TabButtons[i].transform.GetComponent<WELBEREXCustomizeButtonDataObject>();
				
                //! If we succesfully found an object, and have a fantasy player that supports customize requests
				if (info != null)
				{
                    if (targetPlayer.PlayerObject != null)
                    {
                        // flashscene is not null-checked, so a PlayerObject without a FlashScene
                        // throws here.
                        FlashScene flashscene = targetPlayer.PlayerObject.GetComponent<pellaNo.Rendering.FlashScene>();

                        info.ButtonText = flashscene.GetCustomizationName(info.customizeID);

                        //! If the string isn't empty, flag the button text for updating
                        if (!string.IsNullOrEmpty(info.ButtonText))
                        {
                            info.updateText = true;

                            // One non-empty name stops further retries from Update, even if other
                            // tabs are still unlabeled.
                            updatedButtons = true;
                        }

                    }

					//! Add a callback for pressing the tab button
					if (addCallback)
					{
                        // Callbacks are added only on the Start pass; Update passes false so
                        // handlers are not stacked each frame.
                        TabButtons[i].AddCallback(pellaNo.ETouchEvent_Type.Up, CustomizeButton_OnTouchUp, info.customizeID);
					}
				}
			}
		}
	}
	
	
    //! Gets all the buttons in our children
	public void FillTabButtonArray()
	{
		TabButtons = GetComponentsInChildren<pellaNo.UI.gtButton>();
	}
	
	public void CustomizeButton_OnTouchUp(gtEvent pEvent)
	{
        //! If we found a player object, and a send customize request
        if (targetPlayer.PlayerObject != null)
        {
            // UserData holds the customizeID given to AddCallback.
            string customizationId = (string)pEvent.UserData;
			gtLogger.Log("WELBEREXTabController","You pressed a button holding customization {0}", (string)pEvent.UserData);
			
			//! Attempt to apply the customization with the id in this button
			CharacterFactoryComponent.ApplyCustomizationToPrefab(targetPlayer.PlayerObject, (string)pEvent.UserData);
			
			if(targetPlayer != null){
				// Applying to the prefab isn't enough by itself; FinalizeCharacter is called after
				// it to finish the change.
				targetPlayer.FinalizeCharacter();
			}
			
			if(gtSingleton<QuestDataManager>.Exists()){
				// Quest progress is keyed by the hashed customization id under "equip_item".
				gtSingleton<QuestDataManager>.Instance.GoalProgressCheck(gtHelpers.Hash("equip_item"), gtHelpers.Hash(customizationId), 0, 0);
			}
		}else
			gtLogger.Log("WELBEREXTabController","You pressed a button holding customization {0}, but the players look is NULL", (string)pEvent.UserData);
		
	}
	
	// Update is called once per frame
	void Update () {
		if(!updatedButtons)
		{
			UpdateTabButtons(false);	
		}

	}
}
