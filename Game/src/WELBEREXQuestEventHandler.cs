/*
 * Static entry points that apply quest effects to the game. VariableChange and StringChange write
 * to gtVariableTable, and VariableChange also reports goal progress and notifies the tutorial
 * manager. QuestEvent dispatches on the event type to scene loads, UI refreshes, project starts,
 * sounds, HUD toggles, property purchases, character animations, contact requests and random-quest
 * rejections. Animation events pick a target object and route to one of two PlayAnim overloads,
 * depending on which character controller it carries. Adding a contact goes through a REST request
 * whose status is handled in RestAddNpcContactSuccess.
 */
using System;
using pellaNo;
using pellaNo.GameSystems;
using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo.Rendering;
using AppProtos;

public class WELBEREXQuestEventHandler {

    /// <summary>
	/// Changes the value for a variable list.
	/// </summary>
	/// <param name="varChanged">Container with variable and value.</param>
	public static void VariableChange(QuestVarChangeData varChanged) {
        // The name is lowercased on the passed object, so every hash taken below is of the
        // lowercase name.
        varChanged.variableName = varChanged.variableName.ToLower(); // Force var name to be lower-case.
        int value = varChanged.variableValue;

        // Set stores the value, while Change adds it to the stored value, so a stored 5 with a
        // change of 3 stores 8. Other change types leave the table untouched but still report
        // progress below.
        switch (varChanged.changeType) {
            case VarChangeType.Set: {
                gtVariableTable.SetValue(gtHelpers.Hash(varChanged.variableName), value);
                break;
            }

            case VarChangeType.Change: {
                value += gtVariableTable.GetValue(gtHelpers.Hash(varChanged.variableName));
                gtVariableTable.SetValue(gtHelpers.Hash(varChanged.variableName), value);
                break;
            }
        }

        // Progress is reported under the 'variable' hash with the resulting value, which is 8 in
        // the example above.
        gtSingleton<QuestDataManager>.Instance.GoalProgressCheck(gtHelpers.Hash("variable"), gtHelpers.Hash(varChanged.variableName), 0, value);
        
        WELBEREXTutorialManager.Instance.OnVariableChange();
    }

    /// <summary>
    /// Changes the event.
    /// </summary>
    /// <param name="eventData">Container with variable and value.</param>
    public static void QuestEvent(QuestEventData eventData) {

        // Event types with no case leave the switch without effect. Apart from the animation
        // cases, parameters are read without checking Count.
        switch (eventData.e_eventType) {
        case Event.Type.load_scene: {
                gtGameManager.StartSceneTransition(eventData.eventParams[0]);
                break;
            }

        case Event.Type.refresh_entrances: {
                NavigationButton.RefreshAllNavButtons();
                    break;
            }

        // refresh_dialogues and refresh_chats both do the same thing: refresh the dialogue
        // windows.
        case Event.Type.refresh_dialogues: {
                    gtSingleton<WELBEREXDialogueUIManager>.Instance.RefreshDialogueWindows();
                    break;
            }

        case Event.Type.refresh_chats: {
            gtSingleton<WELBEREXDialogueUIManager>.Instance.RefreshDialogueWindows();
            break;
        }
                
        // continue_project and start_project run the same steps: find the definition by the hash
        // of the first parameter, create an instance, mark it pending and prepare it to begin.
        case Event.Type.continue_project: {
            SProjectDef newProjectDef = gtStaticComponent<ProjectManager>.Instance.GetProjectDefByName(gtHelpers.Hash(eventData.eventParams[0]));
            ProjectInstance newProject = gtStaticComponent<ProjectManager>.Instance.CreateProjectInstance(newProjectDef, 0f, false);

            // The new instance is made pending before PrepBeginProject runs on it.
            gtStaticComponent<ProjectManager>.Instance.PendingActiveProject = newProject;
            gtStaticComponent<ProjectManager>.Instance.PrepBeginProject(newProject);
            break;
        }

        case Event.Type.start_project: {
            SProjectDef newProjectDef = gtStaticComponent<ProjectManager>.Instance.GetProjectDefByName(gtHelpers.Hash(eventData.eventParams[0]));
            ProjectInstance newProject = gtStaticComponent<ProjectManager>.Instance.CreateProjectInstance(newProjectDef, 0f, false);

            gtStaticComponent<ProjectManager>.Instance.PendingActiveProject = newProject;
            gtStaticComponent<ProjectManager>.Instance.PrepBeginProject(newProject);
            
            break;
        }

        case Event.Type.start_project_working: {
            // Advances the stage of whichever project is currently active, without reading any
            // parameters.
            gtStaticComponent<ProjectManager>.Instance.SucceedCurrActiveProjectStage();
            break;
        }

        case Event.Type.play_sound: {
                string soundName = eventData.eventParams[0];
                gtStaticComponent<AudioManager>.Instance.Play(gtStaticComponent<AudioManager>.Instance.GetSoundFromName(soundName));
            break;
        }

        case Event.Type.set_privomex_vision: {
            // Boolean.Parse accepts only 'true' or 'false' in any letter case, ignoring
            // surrounding whitespace, and throws FormatException otherwise.
            bool enable = Boolean.Parse(eventData.eventParams[0]);
            if (enable) {
                gtSingleton<HudManager>.Instance.PrivomexVisionHud.Enable();
            } else {
                gtSingleton<HudManager>.Instance.PrivomexVisionHud.Disable();

            }
            break;
        }

        case Event.Type.buy_property: {
            string varName = eventData.eventParams[0];
            OwnableProperty ownableProperty = null;
            // Finds the first property whose varKeyName equals the parameter, ignoring case. Every
            // location it lists is added to the player's owned properties before the scene
            // reloads.
            for (int i = 0; i < StaticDataManager.Instance.OwnableProperties.Count; ++i) {
                var ownableProp = StaticDataManager.Instance.OwnableProperties[i];
                if (String.Equals(ownableProp.varKeyName, varName, StringComparison.OrdinalIgnoreCase)) {
                    ownableProperty = ownableProp;
                    break;
                }
            }

            CIEDebug.Assert(ownableProperty != null, string.Format("buy_property: Unable to find ownableProperty with the key '{0}'", varName));
            if (ownableProperty != null) {
                for (int i = 0; i < ownableProperty.locations.Count; ++i) {
                    WELBEREXGameManager.Instance.Player.AddOwnedProperties((int)ownableProperty.locations[i].locationId);
                }
                gtGameManager.ReloadScene();
            }

            break;
        }

        case Event.Type.play_anim_happy:
        case Event.Type.play_anim_sad:
        case Event.Type.play_anim_excited:
        case Event.Type.play_anim_surprised:
        case Event.Type.play_anim_derp:
        case Event.Type.play_anim_angry:
        case Event.Type.play_anim_love:
        case Event.Type.play_anim_wink:
        case Event.Type.play_anim_sing:
        case Event.Type.play_anim_approve:
        case Event.Type.play_anim_disapprove:
        case Event.Type.play_anim_extra:
        {
            // The first parameter picks the target. 'npc' needs an NPC unique id as the second
            // parameter, 'player' uses the player character, and anything else is logged and the
            // case exits.
            string animTarget = string.Empty;
            if (eventData.eventParams.Count > 0)
            {
                animTarget = eventData.eventParams[0];
            }
            UnityEngine.GameObject animTargetObj = null;
            if (animTarget == "npc")
            {
                    if (eventData.eventParams.Count > 1)
                    {
                        string anchorName = eventData.eventParams[1];
                        // The loop does not stop at a match, so if several scene NPCs share the
                        // id, the last one is used.
                        for (int i = 0; i < WELBEREXGameManager.Instance.sceneNPCs.Length; ++i)
                        {
                            if (WELBEREXGameManager.Instance.sceneNPCs[i].NPCUniqueId == anchorName)
                            {
                                animTargetObj = WELBEREXGameManager.Instance.sceneNPCs[i].gameObject;
                            }
                        }
                        if (animTargetObj == null)
                        {
                            gtLogger.LogError("Could not find the given anchorName: " + anchorName + " to play an aniamtion on.");
                            break; //exit on finidng, to prevent plaing a Privomex animation.
                        }
                    }
                    else
                    {
                        gtLogger.LogError("No NPC id was given to play an animation on.");
                        break;
                    }
            }
            else if (animTarget == "player")
            {
                animTargetObj = WELBEREXGameManager.Instance.Player.PlayerCharacter;
            }
            else
            {
                gtLogger.LogError("The given anim_target: " + animTarget + " is incorrect. It should be either 'npc' or 'player'.");
                break;
            }
            // A GenericCharController takes precedence over a UniqueCharController, even for
            // events that only the unique overload handles. Approve, disapprove and extra on a
            // generic controller therefore do nothing.
            GenericCharController gcController = animTargetObj.GetComponentInChildren<GenericCharController>();
            if (gcController != null)
            {
                PlayAnim(eventData.e_eventType, gcController);
            }
            else
            {
                UniqueCharController ucController = animTargetObj.GetComponentInChildren<UniqueCharController>();
                if (ucController != null)
                {
                    PlayAnim(eventData.e_eventType, ucController);
                }
                else
                {
                    gtLogger.LogWarning("The gameobject: " + animTargetObj.name + " does not have a Generic or Unique CharController component on it.");
                }
            }

            break;
        }

        case Event.Type.add_contact: {
            // The active dialogue NPC must be a KPPNPCGenericComponent; the cast throws for any
            // other non-null type.
            int npcId = ((KPPNPCGenericComponent)gtSingleton<pellaNo.Manager.DialogueDataManager>.Instance.activeDialogueNPC).npcId;
            SendAddNpcContact(npcId);
            break;
        }

        case Event.Type.reject_random: {
            // The dialogue node id locates the random quest's dialogue tree, which is deleted
            // before the rejection is recorded.
            DialogueTreeData emailTree = gtSingleton<WELBEREXRandomQuestManager>.Instance.GetRandomDialogueTree(eventData.dialogueNodeId);
            if (emailTree != null) {
                gtSingleton<WELBEREXRandomQuestManager>.Instance.DeleteRandomDialogueTree(emailTree.id);
                gtSingleton<WELBEREXRandomQuestManager>.Instance.RejectRandom(); 
            } else {
                gtLogger.LogError("Could not find dialogue node id " + eventData.dialogueNodeId + " that belongs to currently active random quests.");
            }
            break;
        }
        
        }
            
    }

    /// <summary>
    /// Sends the add-contact request with RestAddNpcContactSuccess as its success callback, and the
    /// response status is handled there.
    /// </summary>
    static void SendAddNpcContact(int npcId) {
        RestAddNpcContact restAddNpcContact = new RestAddNpcContact(npcId, RestAddNpcContactSuccess, null);
        NetworkRestCenter.Instance.Execute(restAddNpcContact);
    }

    /// <summary>
    /// Success raises one contacts notification. NotEnoughFame and NpcNotFound are only logged, and
    /// any other status is ignored.
    /// </summary>
    static void RestAddNpcContactSuccess(AddNpcContactResponse.Status restAddNpcContact) {
        if (restAddNpcContact == AddNpcContactResponse.Status.Success) {
            PhoneNotificationManager.Instance.AddNotification(PhoneNotificationManager.AppType.Contacts, 1);
        } 
        else if (restAddNpcContact == AddNpcContactResponse.Status.NotEnoughFame) {
            gtLogger.Log("NPC requires you to have more fame. Can't add them!"); 
        } 
        else if (restAddNpcContact == AddNpcContactResponse.Status.NpcNotFound) {
            gtLogger.LogError("NPC was unable to be found!");
        }
    }

    /// <summary>
    /// Changes the value for a variable list.
    /// </summary>
    /// <param name="stringChanged">Container with variable name and value.</param>
    public static void StringChange(QuestStringChange stringChanged) {
        // Unlike VariableChange, the name is neither lowercased nor hashed, and no goal progress
        // is reported.
        gtVariableTable.SetString(stringChanged.name, stringChanged.value);
    }

    /// <summary>
    /// Handles the nine general expressions; approve, disapprove, extra and any other type fall to
    /// the empty default.
    /// </summary>
    static void PlayAnim(AppProtos.Event.Type animType, GenericCharController cController) {
		switch (animType) {
            case Event.Type.play_anim_happy: {
                cController.TriggerHappy();
                break;
            }
            case Event.Type.play_anim_sad: {
                cController.TriggerSad();
                break;
            }
            case Event.Type.play_anim_excited: {
                    cController.TriggerExcited();
                    break;
                }
            case Event.Type.play_anim_surprised: {
                    cController.TriggerSurprised();
                    break;
                }
            case Event.Type.play_anim_derp: {
                    cController.TriggerDerp();
                    break;
                }
            case Event.Type.play_anim_angry: {
                    cController.TriggerAngry();
                    break;
                }
            case Event.Type.play_anim_love: {
                    cController.TriggerLove();
                    break;
                }
            case Event.Type.play_anim_wink: {
                    cController.TriggerWink();
                    break;
                }
            case Event.Type.play_anim_sing: {
                    cController.TriggerSing();
                    break;
                }
            default: {
                    break;
                }
            }
    }

    /// <summary>
    /// Handles only approve, disapprove and extra; every other type does nothing on a unique
    /// controller.
    /// </summary>
    static void PlayAnim(AppProtos.Event.Type animType, UniqueCharController uController)
    {
        switch (animType)
        {
            //Approve is the 'Humm' anim
            case Event.Type.play_anim_approve:
                {
                    uController.TriggerApprove();
                    break;
                }
            //Disapprove is the 'Shrug' anim
            case Event.Type.play_anim_disapprove:
                {
                    uController.TriggerDisapprove();
                    break;
                }
            //Extra is the 'Swap' anim
            case Event.Type.play_anim_extra:
                {
                    uController.TriggerExtra();
                    break;
                }
            default:
                {
                    break;
                }
        }
    }
}
