using System;
using pellaNo;
using pellaNo.GameSystems;
using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo.Rendering;
using AppProtos;

/// <summary>
/// Applies the effects of scripted story events: variable and string changes, scene jumps, gig
/// starts, sounds, property purchases, character animations and contact adds.
/// </summary>
public class WELBEREXQuestEventHandler {

    /// <summary>
	/// Changes the value for a variable list.
	/// </summary>
	/// <param name="varChanged">Container with variable and value.</param>
	public static void VariableChange(QuestVarChangeData varChanged) {
        // Variable names are lower-cased before hashing, so names differing only in case refer to
        // the same entry.
        varChanged.variableName = varChanged.variableName.ToLower(); // Force var name to be lower-case.
        int value = varChanged.variableValue;

        switch (varChanged.changeType) {
            case VarChangeType.Set: {
                gtVariableTable.SetValue(gtHelpers.Hash(varChanged.variableName), value);
                break;
            }

            case VarChangeType.Change: {
                // Change adds the given amount to the stored value; Set replaces it.
                value += gtVariableTable.GetValue(gtHelpers.Hash(varChanged.variableName));
                gtVariableTable.SetValue(gtHelpers.Hash(varChanged.variableName), value);
                break;
            }
        }

        // Quest goals are checked with the new total after every change, whichever change type was
        // used.
        gtSingleton<QuestDataManager>.Instance.GoalProgressCheck(gtHelpers.Hash("variable"), gtHelpers.Hash(varChanged.variableName), 0, value);
        
        WELBEREXTutorialManager.Instance.OnVariableChange();
    }

    /// <summary>
    /// Changes the event.
    /// </summary>
    /// <param name="eventData">Container with variable and value.</param>
    public static void QuestEvent(QuestEventData eventData) {

        switch (eventData.e_eventType) {
        case Event.Type.JUMP_TO_SCENE: {
                gtGameManager.StartSceneTransition(eventData.eventParams[0]);
                break;
            }

        case Event.Type.REFRESH_NAV_BUTTON: {
                NavigationButton.RefreshAllNavButtons();
                    break;
            }

        case Event.Type.REFRESH_DIALOGUE: {
                    gtSingleton<WELBEREXDialogueUIManager>.Instance.RefreshDialogueWindows();
                    break;
            }

        case Event.Type.REFRESH_ALWAYS_DIALOGUE: {
            gtSingleton<WELBEREXDialogueUIManager>.Instance.RefreshDialogueWindows();
            break;
        }
                
        // ACTIVATE_PROJECT and START_PROJECT run the same steps. In both, the gig named in the
        // first parameter is created and made pending before it is prepared.
        case Event.Type.ACTIVATE_PROJECT: {
            SProjectDef newProjectDef = gtStaticComponent<ProjectManager>.Instance.GetProjectDefByName(gtHelpers.Hash(eventData.eventParams[0]));
            ProjectInstance newProject = gtStaticComponent<ProjectManager>.Instance.CreateProjectInstance(newProjectDef, 0f, false);

            gtStaticComponent<ProjectManager>.Instance.PendingActiveProject = newProject;
            gtStaticComponent<ProjectManager>.Instance.PrepBeginProject(newProject);
            break;
        }

        case Event.Type.START_PROJECT: {
            SProjectDef newProjectDef = gtStaticComponent<ProjectManager>.Instance.GetProjectDefByName(gtHelpers.Hash(eventData.eventParams[0]));
            ProjectInstance newProject = gtStaticComponent<ProjectManager>.Instance.CreateProjectInstance(newProjectDef, 0f, false);

            gtStaticComponent<ProjectManager>.Instance.PendingActiveProject = newProject;
            gtStaticComponent<ProjectManager>.Instance.PrepBeginProject(newProject);
            
            break;
        }

        case Event.Type.SKIP_STAGE_FOR_PROJECT: {
            gtStaticComponent<ProjectManager>.Instance.SucceedCurrActiveProjectStage();
            break;
        }

        case Event.Type.PLAY_SOUND: {
                string soundName = eventData.eventParams[0];
                gtStaticComponent<AudioManager>.Instance.Play(gtStaticComponent<AudioManager>.Instance.GetSoundFromName(soundName));
            break;
        }

        case Event.Type.PRIVOMEX_VISION: {
            // The parameter must be "true" or "false", in any letter case; any other text makes
            // Boolean.Parse throw.
            bool enable = Boolean.Parse(eventData.eventParams[0]);
            if (enable) {
                gtSingleton<HudManager>.Instance.PrivomexVisionHud.Enable();
            } else {
                gtSingleton<HudManager>.Instance.PrivomexVisionHud.Disable();

            }
            break;
        }

        case Event.Type.BUY_PROPERTY: {
            string varName = eventData.eventParams[0];
            OwnableProperty ownableProperty = null;
            for (int i = 0; i < StaticDataManager.Instance.OwnableProperties.Count; ++i) {
                var ownableProp = StaticDataManager.Instance.OwnableProperties[i];
                // Property keys are matched without regard to letter case, and the first match
                // wins.
                if (String.Equals(ownableProp.varKeyName, varName, StringComparison.OrdinalIgnoreCase)) {
                    ownableProperty = ownableProp;
                    break;
                }
            }

            CIEDebug.Assert(ownableProperty != null, string.Format("buy_property: Unable to find ownableProperty with the key '{0}'", varName));
            if (ownableProperty != null) {
                for (int i = 0; i < ownableProperty.locations.Count; ++i) {
                    // Buying a property gives the player every location that belongs to it.
                    WELBEREXGameManager.Instance.Player.AddOwnedProperties((int)ownableProperty.locations[i].locationId);
                }
                // The scene is reloaded so that the newly owned locations show up.
                gtGameManager.ReloadScene();
            }

            break;
        }

        case Event.Type.PRIVOMEX_ANIM_HAPPY:
        case Event.Type.PRIVOMEX_ANIM_SAD:
        case Event.Type.PRIVOMEX_ANIM_EXCITED:
        case Event.Type.PRIVOMEX_ANIM_SURPRISED:
        case Event.Type.PRIVOMEX_ANIM_DERP:
        case Event.Type.PRIVOMEX_ANIM_ANGRY:
        case Event.Type.PRIVOMEX_ANIM_LOVE:
        case Event.Type.PRIVOMEX_ANIM_WINK:
        case Event.Type.PRIVOMEX_ANIM_SING:
        case Event.Type.PRIVOMEX_ANIM_APPROVE:
        case Event.Type.PRIVOMEX_ANIM_DISAPPROVE:
        case Event.Type.PRIVOMEX_ANIM_EXTRA:
        {
            // The first parameter picks the target, "npc" or "player"; for "npc" the second
            // parameter is the NPC's unique id.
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
                        for (int i = 0; i < WELBEREXGameManager.Instance.sceneNPCs.Length; ++i)
                        {
                            // There is no early exit from this loop, so when several NPCs share
                            // the id the last one wins.
                            if (WELBEREXGameManager.Instance.sceneNPCs[i].NPCUniqueId == anchorName)
                            {
                                animTargetObj = WELBEREXGameManager.Instance.sceneNPCs[i].gameObject;
                            }
                        }
                        if (animTargetObj == null)
                        {
                            CIELog.Error("Could not find the given anchorName: " + anchorName + " to play an aniamtion on.");
                            // Stops here so that no animation is played on a wrong target.
                            break; //exit on finidng, to prevent plaing a Privomex animation.
                        }
                    }
            }
            else if (animTarget == "player")
            {
                animTargetObj = WELBEREXGameManager.Instance.Player.PlayerCharacter;
            }
            else
            {
                CIELog.Error("The given anim_target: " + animTarget + " is incorrect. It should be either 'npc' or 'player'.");
                break;
            }
            // A Generic controller is preferred; the Unique controller is tried only when no
            // Generic one is found.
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
                    CIELog.Warning("The gameobject: " + animTargetObj.name + " does not have a Generic or Unique CharController component on it.");
                }
            }

            break;
        }

        case Event.Type.ADD_TO_KONTACT: {
            // The active dialogue NPC must be a KPPNPCGenericComponent; any other type makes this
            // cast throw.
            int npcId = ((KPPNPCGenericComponent)gtSingleton<pellaNo.Manager.DialogueDataManager>.Instance.activeDialogueNPC).npcId;
            SendAddNpcContact(npcId);
            break;
        }

        case Event.Type.REJECT_EMAIL: {
            DialogueTreeData emailTree = gtSingleton<WELBEREXRandomQuestManager>.Instance.GetRandomDialogueTree(eventData.dialogueNodeId);
            if (emailTree != null) {
                gtSingleton<WELBEREXRandomQuestManager>.Instance.DeleteRandomDialogueTree(emailTree.id);
                gtSingleton<WELBEREXRandomQuestManager>.Instance.RejectRandom(); 
            } else {
                CIELog.Error("Could not find dialogue node id " + eventData.dialogueNodeId + " that belongs to currently active random quests.");
            }
            break;
        }
        
        }
            
    }

    static void SendAddNpcContact(int npcId) {
        // No failure callback is passed, so only the returned status is handled.
        RestAddNpcContact restAddNpcContact = new RestAddNpcContact(npcId, RestAddNpcContactSuccess, null);
        RestClient.StartCoroutineRaw(restAddNpcContact);
    }

    static void RestAddNpcContactSuccess(AddNpcContactResponse.Status restAddNpcContact) {
        if (restAddNpcContact == AddNpcContactResponse.Status.SUCCESS) {
            // On success the Contacts app badge goes up by one.
            PhoneNotificationManager.Instance.AddNotification(PhoneNotificationManager.AppType.Contacts, 1);
        } 
        else if (restAddNpcContact == AddNpcContactResponse.Status.HIGHER_FAME_REQUESTED) {
            gtLogger.Log("NPC requires you to have more fame. Can't add them!"); 
        } 
        else if (restAddNpcContact == AddNpcContactResponse.Status.UNKNOWN_NPC) {
            gtLogger.LogError("NPC was unable to be found!");
        }
    }

    /// <summary>
    /// Changes the value for a variable list.
    /// </summary>
    /// <param name="stringChanged">Container with variable name and value.</param>
    public static void StringChange(QuestStringChange stringChanged) {
        gtVariableTable.SetString(stringChanged.name, stringChanged.value);
    }

    /// <summary>
    /// Only HAPPY through SING have a Generic animation; APPROVE, DISAPPROVE and EXTRA fall to
    /// default and do nothing here.
    /// </summary>
    static void PlayAnim(AppProtos.Event.Type animType, GenericCharController cController) {
		switch (animType) {
            case Event.Type.PRIVOMEX_ANIM_HAPPY: {
                cController.TriggerHappy();
                break;
            }
            case Event.Type.PRIVOMEX_ANIM_SAD: {
                cController.TriggerSad();
                break;
            }
            case Event.Type.PRIVOMEX_ANIM_EXCITED: {
                    cController.TriggerExcited();
                    break;
                }
            case Event.Type.PRIVOMEX_ANIM_SURPRISED: {
                    cController.TriggerSurprised();
                    break;
                }
            case Event.Type.PRIVOMEX_ANIM_DERP: {
                    cController.TriggerDerp();
                    break;
                }
            case Event.Type.PRIVOMEX_ANIM_ANGRY: {
                    cController.TriggerAngry();
                    break;
                }
            case Event.Type.PRIVOMEX_ANIM_LOVE: {
                    cController.TriggerLove();
                    break;
                }
            case Event.Type.PRIVOMEX_ANIM_WINK: {
                    cController.TriggerWink();
                    break;
                }
            case Event.Type.PRIVOMEX_ANIM_SING: {
                    cController.TriggerSing();
                    break;
                }
            default: {
                    break;
                }
            }
    }

    /// <summary>
    /// Only APPROVE, DISAPPROVE and EXTRA have a Unique animation; every other type does nothing
    /// here.
    /// </summary>
    static void PlayAnim(AppProtos.Event.Type animType, UniqueCharController uController)
    {
        switch (animType)
        {
            //Approve is the 'Humm' anim
            case Event.Type.PRIVOMEX_ANIM_APPROVE:
                {
                    uController.TriggerApprove();
                    break;
                }
            //Disapprove is the 'Shrug' anim
            case Event.Type.PRIVOMEX_ANIM_DISAPPROVE:
                {
                    uController.TriggerDisapprove();
                    break;
                }
            //Extra is the 'Swap' anim
            case Event.Type.PRIVOMEX_ANIM_EXTRA:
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
