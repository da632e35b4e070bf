/*
 * Drives the party project's audition stage through the state stored in
 * curProject.basicData.state. Starting a project records the first audition scene as the theme and
 * moves the state from NotStarted to FurniturePlace. After a scene loads, it finds the character
 * whose NPCUniqueId matches the audition dialogue's npcName, and in FurniturePlace it shows a
 * clickable bubble over that character. The click opens a confirm/cancel box that is built once
 * and then reused: confirm moves to Task, reports the stage as succeeded and reloads the location,
 * while cancel stays in FurniturePlace and reloads. ThemeSelected stores a new theme, notifies the
 * server, retitles the HUD and loads it.
 */
using UnityEngine;
using pellaNo.GameSystems;
using pellaNo.Objects;
using pellaNo;
using pellaNo.UI;
using pellaNo.Manager;
using AppProtos;
using UnityEngine.UI;

public class WELBEREXPartyPC : WELBEREXProjectController
{
    // Prefabs
    private ThemeMenu themeMenu;
    private SProjectStageScene currentThemeInfo;
    private GameObject MVManager;
    private AuditionDialogue audDialog;
    private DialogueBubble dialogueBubble;
    private DialogueBox dialogueBox;

    // Base Methods
    public override void StartController()
    {
        ProjectIconName = "icn_ProjectParty";
    }

    public override void ProjectStarted(ProjectInstance projectInstance)
    {
        base.ProjectStarted(projectInstance);
        // The stage must hold at least one scene, since the first one becomes the default theme
        // used for reloads.
        currentThemeInfo = projectInstance.projectDef.auditionStage.scenes[0];
        // Precondition: only a fresh project, still in NotStarted, may be started.
        CIEDebug.Assert(projectInstance.basicData.state == (int)EProjectState.NotStarted, "ProjectStarted should only be called on a fresh projectInstance");
        projectInstance.basicData.state = (int)EProjectState.FurniturePlace;
    }

    public override void OnLoadedNewScene(ProjectInstance projectInstance)
    {
        CIEDebug.Assert(curProject != null, "Project not set");
        CharacterFactoryComponent[] fluff = GameObject.FindObjectsOfType<CharacterFactoryComponent>();
        audDialog = ProjectManager.Instance.CurrActiveProject.projectDef.auditionDialogue;
        string npcName = audDialog.npcName;
        // A linear scan in which the last match wins, and with no match MVManager keeps its
        // earlier value.
        for (int i = 0; i < fluff.Length; i++)
        {
            if (npcName == fluff[i].NPCUniqueId)
            {
                MVManager = fluff[i].gameObject;
            }
        }
        InitProjectNPC(MVManager);
        SetPreSceneMenu();
    }

    // Private Methods
    private void SetPreSceneMenu()
    {
        EProjectState projectState = (EProjectState)curProject.basicData.state;
        // Only FurniturePlace shows the bubble; Task and any other state show nothing.
        switch (projectState)
        {
            case EProjectState.FurniturePlace:
                showMVManagerDialogue();
                break;
            case EProjectState.Task:
                break;
        }
    }

    private void showMVManagerDialogue()
    {
        dialogueBubble = DialogueBubble.Create(new EventDelegate(DialogueBubbleClickedCb), MVManager.transform, true, false);
        dialogueBubble.Open();
    }

    private void DialogueBubbleClickedCb()
    {
        // Clicks are ignored while another UI window is open, so the bubble stays up.
        if (!UiManager.Instance.IsWindowOpen())
        {
            dialogueBubble.Close();
            // The box is created on the first click only; later clicks reopen the same box with
            // the same callbacks.
            if (dialogueBox == null)
            {
                CharacterFactoryComponent cfComponent = MVManager.GetComponent<CharacterFactoryComponent>(); 
                AppProtos.Npc npc = new AppProtos.Npc();
                npc.displayName = cfComponent.NPC_Name_Source;
                npc.fame = (uint)cfComponent.NPC_FameCount_Source;
                dialogueBox = DialogueBox.Create(MVManager.transform);
                dialogueBox.Init();
                // Confirm unfocuses the camera over 0.2 s, closes the box, then finalizes the
                // stage.
                dialogueBox.SetData(audDialog.body, npc, true, audDialog.confirmText, new EventDelegate(() => {
                    WELBEREXGameManager.Instance.SceneCamera.Unfocus(0.2f);
                    dialogueBox.Close();
                    finalizeAuditionStage();
                }), audDialog.cancelText, new EventDelegate(() => {
                    WELBEREXGameManager.Instance.SceneCamera.Unfocus(0.2f);
                    dialogueBox.Close();
                    // Cancel resets the state to FurniturePlace and reloads the current theme's
                    // location.
                    curProject.basicData.state = (int)EProjectState.FurniturePlace;
                    LoadProjectLocation(curProject, currentThemeInfo);
                }));

            }
            
            // Selecting the box for UICamera directs input to it before it opens.
            UICamera.selectedObject = dialogueBox.gameObject;
            dialogueBox.Open();

        }
    }

    public void finalizeAuditionStage()
    {
        // The state is set to Task before success is reported, so a later SetPreSceneMenu shows no
        // bubble.
        curProject.basicData.state = (int)EProjectState.Task;
        ProjectManager.Instance.SucceedProjectStage(curProject);
        LoadProjectLocation(curProject, currentThemeInfo);
    }

    // Callbacks
    private void ThemeSelected(SProjectStageScene themeInfo)
    {
        MenuManager.Instance.CloseMenu(themeMenu);
        curProject.basicData.state = (int)EProjectState.FurniturePlace;
        currentThemeInfo = themeInfo;

        // The request is asynchronous: the HUD and location load below go ahead without waiting,
        // and a non-success reply logs and offers a restart.
        NetworkRestCenter.Instance.Execute(new RestSetTheme(curProject.projectDef.projectId, themeInfo.id,
            delegate(ProjectSelectThemeResponse reply)
            {
                if (reply.status != ProjectSelectThemeResponse.Status.Success)
                {
                    string errorMsg = "There was a problem setting the theme on the server. Error: " + reply.status.ToString();
                    NetworkErrorHandler.Instance.showErrorConfirmAndRestart(reply.GetType().Name, reply.status.ToString(), errorMsg);
                    gtLogger.LogError(errorMsg);
                }
            },
            null)); // doing nothing if there's a failure.

        // The title is the localized theme name, a space, then the localized concert label.
        HudManager.Instance.ProjectHud.SetProjectTitle(Localization.Get(currentThemeInfo.displayName) + " " + Localization.Get("LOC_UI_CONCERT"));
        LoadProjectLocation(curProject, themeInfo);
    }
}
