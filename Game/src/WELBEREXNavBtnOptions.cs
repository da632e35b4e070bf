/*
 * Builds and animates the list of location buttons a navigation button shows. SetupLocationChoices
 * destroys the previous options, then creates one hidden option per shown target location in a
 * locked, paid or plain style, with a cancel option last. OpenLocationChoices and
 * CloseLocationChoices tween all of them out and back, guarded by isShowingOptions and a zero
 * camera zoom. CreateOption rebuilds the shared static colour table on each call, and
 * DialogueOption reads that table when locking or unlocking. CheckLocationForProject reports which
 * target has an active project.
 */
using System;
using System.Collections.Generic;
using pellaNo;
using pellaNo.Objects;
using pellaNo.Manager;
using pellaNo.GameSystems;
using UnityEngine;
using AppProtos;
using Cost = AppProtos.Cost;
using gtProjectManager = pellaNo.Objects.gtStaticComponent<pellaNo.Manager.ProjectManager>;

public class WELBEREXNavBtnOptions : NavButtonOptions
{
    public WELBEREXNavLocationOption locationObject;

    /// <summary>
    /// Indexed by DialogueOptionType and null until the first CreateOption call.
    /// </summary>
    public static Color[] dialogueOptionColours;

    /// <summary>
    /// Options from the last setup, with cancel last. Each stays hidden until the list is opened.
    /// </summary>
    private List<DialogueOption> locationOptions = new List<DialogueOption>();
    
    
    public override void SetupLocationChoices()
    {
        if (locationObject == null)
        {
            gtLogger.LogError("No location dialogue option");
            return;
        }
        
        // Previous options are destroyed first, so repeated setup does not stack buttons.
        for (int i = 0; i < locationOptions.Count; i++)
        {
            if (locationOptions[i] != null)
            {
                locationOptions[i].Cleanup();
            }
        }
        locationOptions.Clear();

        pellaNo.UI.gtCanvas canvas = null;
        // Options go under the first direct child that carries a gtCanvas; deeper descendants are
        // not searched.
        for (int i = 0; i < transform.childCount; i++)
        {
            pellaNo.UI.gtCanvas c = transform.GetChild(i).gameObject.GetComponent<pellaNo.UI.gtCanvas>();
            if (c != null)
            {
                canvas = c;
                break;
            }
        }

        string[] target = navButton.targetLocationNames;
        int sortingIncrement = 1;
        for (int i = 0; i < target.Length; i++)
        {
            LocationData data = gtGameManager.GetLocationDataFromSceneName(target[i]);

            // Unless the button always shows the list, locked or too-high-level locations are
            // skipped entirely rather than shown locked.
            if (!navButton.alwaysShowLocationList && (data.locked || data.levelReq > WELBEREXGameManager.Instance.Player.Level))
            {
                continue;
            }

            // Cost is the first HardCurrency entrance cost, or 0 if there is none; other cost
            // types are ignored.
            int cost = 0;
            if (data.locationEntranceCosts != null)
            {
                for (int k = 0; k < data.locationEntranceCosts.Length; k++)
                {
                    if (data.locationEntranceCosts[k].costType == Cost.Type.HardCurrency)
                    {
                        cost = data.locationEntranceCosts[k].amount;
                        break;
                    }
                }
            }

            DialogueOption newOption;
            // The locked style is used when the level is too high, the location is locked, or its
            // varLock variable reads 0. The first two cases only reach here when
            // alwaysShowLocationList is set.
            if (data.levelReq > WELBEREXGameManager.Instance.Player.Level || data.locked || (!(string.IsNullOrEmpty(data.varLock)) && gtVariableTable.GetValue(gtHelpers.Hash(data.varLock)) == 0))
            {
                newOption = CreateOption(data.LocationName, 500, DialogueOption.DialogueOptionType.Locked, DialogueOption.DialogueOptionBonus.None, cost, sortingIncrement, (int)data.levelReq, "Hud");
                newOption.Lock();
            }
            else if (cost > 0 && !IgnoreCosts)
            {
                // Green marks a paid entrance unless costs are ignored; otherwise the option is
                // Cobalt with value 0.
                newOption = CreateOption(data.LocationName, 500, DialogueOption.DialogueOptionType.Green, DialogueOption.DialogueOptionBonus.None, cost, sortingIncrement, (int)data.levelReq, "Hud");

            }
            else
            {
                newOption = CreateOption(data.LocationName, 500, DialogueOption.DialogueOptionType.Cobalt, DialogueOption.DialogueOptionBonus.None, 0, sortingIncrement, (int)data.levelReq, "Hud");
            }

            newOption.option.gameObject.transform.SetParent(canvas.transform);
            newOption.option.gameObject.transform.localPosition = Vector3.zero;
            // Clicking passes this location's data to the nav button's handler.
            newOption.option.AddCallback(pellaNo.ETouchEvent_Type.Click,
                                          navButton.OnOptionButtonClick,
                                              data);

            locationOptions.Add(newOption);
            newOption.option.gameObject.SetActive(false);
            // The value passed as sortingLayer steps by 10, giving 1, 11, 21 and so on, and cancel
            // takes the next value.
            sortingIncrement += 10;
        }

        // Cancel uses the localized cancel_text and closes the list on click.
        DialogueOption cancel = CreateOption(gtScriptableObject<gtStringManager>.Instance["cancel_text"], 500, DialogueOption.DialogueOptionType.Cobalt, DialogueOption.DialogueOptionBonus.None, 0, sortingIncrement, 0, "Hud");
        cancel.option.gameObject.transform.SetParent(canvas.transform);
        cancel.option.gameObject.transform.localPosition = Vector3.zero;
        cancel.option.AddCallback(pellaNo.ETouchEvent_Type.Click,
                                          CloseLocationChoices);
        locationOptions.Add(cancel);
        cancel.option.gameObject.SetActive(false);
    }

    public override void OpenLocationChoices()
    {
        // Does nothing while the list is already shown or while the camera is zoomed.
        if (isShowingOptions)
        {
            return;
        }

        SceneCamera cam = Camera.main.GetComponent<SceneCamera>();

        if (cam.GetZoom() != 0)
        {
            return;
        }

        isShowingOptions = true;

        Bounds loc = gtGameManager.currentLocation.GetBounds();
        Vector3 animTarget = new Vector3(100, 160);

        bool lr = true;
        // The test reduces to transform.localPosition.x > 0. A button right of the origin opens
        // its options toward (-450,40) instead of (100,160).
        if (loc.max.x + transform.localPosition.x > loc.max.x)
        {
            lr = false;
            animTarget = new Vector3(-450, 40);
        }

        // Each option passes its running index 0, 1, 2 and so on as the first TweenCurved
        // argument.
        int tweenSpeed = 0;
        foreach (DialogueOption opt in locationOptions)
        {
            opt.option.gameObject.SetActive(true);

            pellaNo.gtTweenObject tween = pellaNo.gtTweener.AddTween(opt.option, 300, pellaNo.gtTweener.EProgressStyle.Linear);
            tween.TweenCurved(tweenSpeed, animTarget.x, animTarget.y, new Rect(0, 0, 410, 100), 450, false, lr);

            tweenSpeed++;
        }

        // The camera pans to the button while the options tween out.
        cam.PanCameraTo(transform.position, 0.5f);
    }

    
    public override int CheckLocationForProject()
    {
        // -1 means no match: there is no nav button, no targets, or no project manager.
        if (navButton == null || navButton.targetLocationNames.Length < 1 || !gtProjectManager.Exists())
        {
            return -1;
        }

        int locIndex = 0;
        bool found = false;
        // Yields the index of the first target whose hashed name has a project instance. For
        // example, it returns 1 when only the second target matches.
        for (; locIndex < navButton.targetLocationNames.Length; ++locIndex)
        {
            string curTargetName = navButton.targetLocationNames[locIndex];
            pellaNo.GameSystems.ProjectInstance project = gtProjectManager.Instance.GetProjectInstanceForEntrance(gtHelpers.Hash(curTargetName), null);
            if (project != null)
            {
                found = true;
                break;
            }
        }

        if (!found)
        {
            return -1;
        }

        return locIndex;
    }

    public override void CloseLocationChoices(gtEvent pEvent)
    {
        if (!isShowingOptions)
        {
            return;
        }
        // Only the first SceneCamera on the main camera is checked.
        SceneCamera[] cam = Camera.main.GetComponents<SceneCamera>();
        SceneCamera c = cam[0];

        if (c.GetZoom() != 0)
        {
            return;
        }

        Bounds loc = gtGameManager.currentLocation.GetBounds();
        Vector3 tweenTarget = new Vector3(30, 40);

        bool upDown = true;

        // Uses the same side test as opening, with (30,40) as the default target.
        if (loc.max.x + transform.localPosition.x > loc.max.x)
        {
            tweenTarget = new Vector3(-450, 40);
            upDown = false;
        }

        int tweenPosOffset = 0;
        foreach (DialogueOption opt in locationOptions)
        {
            pellaNo.gtTweenObject tween = pellaNo.gtTweener.AddTween(opt.option, 300, pellaNo.gtTweener.EProgressStyle.Linear);
            tween.TweenCurved(tweenPosOffset, tweenTarget.x, tweenTarget.y, new Rect(0, 0, 410, 100), 450, true, upDown);

            // Each option hides itself when its tween ends, via RemoveOptionButton.
            tween.WithCallback(RemoveOptionButton);

            tweenPosOffset++;
        }

        // The flag clears at once, before the tweens finish, so Open can run again while options
        // are still closing.
        isShowingOptions = false;
    }

    public override void RemoveOptionButton(pellaNo.gtTweenEvent pEvent)
    {
        // Only deactivates the option. The object is kept and reused until the next setup destroys
        // it.
        if (pEvent.Target != null)
        {
            pEvent.Target.gameObject.SetActive(false);
        }
    }

    public DialogueOption CreateOption(string text, float width, DialogueOption.DialogueOptionType type = DialogueOption.DialogueOptionType.Cobalt, DialogueOption.DialogueOptionBonus bonus = DialogueOption.DialogueOptionBonus.None, int value = 0, int sortingLayer = 1, int level = 0, string soryingLayerName = "Foreground", int valueType = 0)
    {
        // The colour table is rebuilt on each call, so it is filled before its use below and
        // before any Lock.
        InitializeOptionsPatches();

        WELBEREXNavLocationOption option = GameObject.Instantiate(locationObject);
        option.Start();
        // Width sets the x size. A y of 0 in sizeDelta leaves the height to the anchors.
        option.rectTransform.sizeDelta = new Vector2(width, 0);
        option.SetOptionText(text);
        option.mainBackground.image.color = dialogueOptionColours[(int)type];

        // The template must carry lockText, since every option writes it. The label shows the
        // level requirement, for example "lvl 5".
        option.lockText.text.text = "lvl " + level.ToString();

        // The wrapper keeps the type, so a later Unlock restores this type's colour.
        return new DialogueOption { option = option, level = level, value = value, type = type};
    }

    void InitializeOptionsPatches()
    {
        // Eleven colours, one per DialogueOptionType before Count and in enum order, with 0–255
        // channels scaled to 0–1.
        dialogueOptionColours = new Color[]
        {
            new Color(255 / 255f, 179 / 255f, 104 / 255f),
            new Color(154 / 255f, 242 / 255f, 137 / 255f),
            new Color(122 / 255f, 166 / 255f, 255 / 255f),
            new Color(255 / 255f, 98 / 255f, 104 / 255f),
            new Color(192 / 255f, 121 / 255f, 239 / 255f),
            new Color(219 / 255f, 188 / 255f, 83 / 255f),
            new Color(130/255f, 234/255f , 250 / 255f),
            new Color(252/255f ,148 / 255f , 204 / 255f),
            new Color(167 / 255f, 176 / 255f, 182 / 255f),
            new Color(242 / 255f, 233 / 255f, 155 / 255f),
            new Color(221/255f, 247 / 255f, 254 / 255f)
        };
    }
}
