/*
 * Sets up one dialogue choice button: its text, an optional icon, a duration or cost label, a
 * quality badge and the click handler. Both SetOption overloads first put the background's left
 * anchor back to the offset captured on first use. The icon, duration and cost steps then each
 * widen that anchor by their own width, so they must run after the reset. The text-only overload
 * hides the icon, cost sprite and data label and shows no quality badge.
 */
using pellaNo.Manager;
using pellaNo;
using UnityEngine;
using System.Collections.Generic;

public class DialogueBoxOption : Window
{
    private const int MAX_LABEL_WIDTH = 620;
    private const int OPTION_ICON_WIDTH = 60;
    private const int DATA_LABEL_PADDING = 10;

    [SerializeField]
    private UIButton optionBtn;
    [SerializeField]
    private UISprite optionIcon;
    [SerializeField]
    private UISprite optionCostType;

    private int? bgLeftAnchorBase;

    public UIButton Button { get { return optionBtn; } }
    public UILabel dataLbl;
    public UISprite sprOptionsBg;
    public UISprite sprResponseQuality; // Upgrade options only
    public UISprite sprRespIconNeutral; // Upgrade options only
    public UISprite sprRespIconGood; // Upgrade options only
    public UISprite sprRespIconBad; // Upgrade options only

    public void SetOption(DialogueOptionData dialogueOption, EventDelegate callback)
    {
        // Must come before the icon, duration and cost steps; without it their anchor widening
        // would pile up each time a pooled option is reused.
        ResetBackgroundAnchor();
        bodyLabel.text = gtVariableTable.FillInString(dialogueOption.text);

        // Labels at least 620 wide are clamped to 620 and grow in height instead, so long text
        // wraps rather than stretching the button.
        if (bodyLabel.width >= MAX_LABEL_WIDTH)
        {
            bodyLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            bodyLabel.width = MAX_LABEL_WIDTH;
        }

        SetupOptionIcon(dialogueOption.iconName);
        SetupTimeDuration(dialogueOption);
        SetupCostDisplays(dialogueOption.costs, dialogueOption.iconName);

        // Reads the cost sprite's active state that SetupCostDisplays just set, so this check has
        // to follow that call.
        if (!dialogueOption.displayQuestDuration && !optionCostType.cachedGameObject.activeSelf)
        {
            dataLbl.cachedGameObject.SetActive(false);
        }
        else
        {
            dataLbl.cachedGameObject.SetActive(true);
        }

        // Hide or show colored mood icons.

        if (dialogueOption.quality == AppProtos.DialogueNodeUserResponse.QualityEnum.neutral)
        {
            // Each branch shows exactly one of the three mood icons; a quality outside these three
            // leaves badge and icons as an earlier use of this option left them.
            sprResponseQuality.spriteName = "Btn_CircleYellow";
            sprRespIconNeutral.enabled = true;
            sprRespIconBad.enabled = false;
            sprRespIconGood.enabled = false;
        }
        else if (dialogueOption.quality == AppProtos.DialogueNodeUserResponse.QualityEnum.good)
        {
            sprResponseQuality.spriteName = "Btn_CircleGreen";
            sprRespIconNeutral.enabled = false;
            sprRespIconBad.enabled = false;
            sprRespIconGood.enabled = true;
        }
        else if (dialogueOption.quality == AppProtos.DialogueNodeUserResponse.QualityEnum.bad)
        {
            sprResponseQuality.spriteName = "Btn_CircleRed";
            sprRespIconNeutral.enabled = false;
            sprRespIconBad.enabled = true;
            sprRespIconGood.enabled = false;
        }

        SetCallback(callback);
    }

    public void SetOption(string text, EventDelegate callback)
    {
        ResetBackgroundAnchor();
        bodyLabel.text = text;
        // An empty icon name hides the icon, and an empty cost list hides the cost sprite and
        // keeps the icon hidden too.
        SetupOptionIcon(string.Empty);
        SetupCostDisplays(new List<DialogueCostItem>(), string.Empty);
        dataLbl.cachedGameObject.SetActive(false);
        SetCallback(callback);
    }

    private void SetupOptionIcon(string iconName)
    {
        if (!string.IsNullOrEmpty(iconName))
        {
            optionIcon.cachedGameObject.SetActive(true);
            optionIcon.spriteName = iconName;
            optionIcon.MakePixelPerfect();
            // The height is forced to 60 after the pixel-perfect resize, and the anchor below
            // grows by the icon's resulting width.
            optionIcon.height = OPTION_ICON_WIDTH;
            // Widens the background from its base offset, which SetOption restores on each call.
            sprOptionsBg.leftAnchor.absolute += optionIcon.width;
        }
        else
        {
            optionIcon.cachedGameObject.SetActive(false);
        }
    }

    private void ResetBackgroundAnchor()
    {
        if (!bgLeftAnchorBase.HasValue)
        {
            bgLeftAnchorBase = sprOptionsBg.leftAnchor.absolute;
        }
        sprOptionsBg.leftAnchor.absolute = bgLeftAnchorBase.Value;
    }

    private void SetupTimeDuration(DialogueOptionData dialogueOption)
    {
        // The duration only shows when the option has no costs; with any cost, the data label
        // carries the cost value instead.
        if (dialogueOption.displayQuestDuration && dialogueOption.costs.Count == 0)
        {
            dataLbl.text = dialogueOption.questDuration;
            // Reserves room for the duration text; when a cost is present the cost branch below
            // reserves room for the cost text instead.
            sprOptionsBg.leftAnchor.absolute += dataLbl.width + DATA_LABEL_PADDING;
        }
    }

    private void SetupCostDisplays(List<DialogueCostItem> costs, string iconName)
    {
        if (costs.Count > 0)
        {
            optionCostType.cachedGameObject.SetActive(true);
            optionIcon.cachedGameObject.SetActive(true);
            // Only the first cost is shown: costs holding a first item with costValue 50 give the
            // label "50", and any further costs are ignored.
            dataLbl.text = costs[0].costValue.ToString();
            sprOptionsBg.leftAnchor.absolute += dataLbl.width + DATA_LABEL_PADDING;
            // The cost-type sprite reuses the option's own icon name, and the option icon is
            // turned on even if that name is empty.
            optionCostType.spriteName = iconName;
        }
        else
        {
            optionCostType.cachedGameObject.SetActive(false);
            optionIcon.cachedGameObject.SetActive(!string.IsNullOrEmpty(iconName));
        }
    }

    private void SetCallback(EventDelegate callback)
    {
        // Clearing first means a reused button fires only the newest callback, not every callback
        // added before.
        if (optionBtn.onClick.Count > 0)
        {
            optionBtn.onClick.Clear();
        }

        EventDelegate.Add(optionBtn.onClick, callback);
    }
}
