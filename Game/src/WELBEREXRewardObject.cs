/*
 * Applies a quest reward to the player when the quest framework triggers it. RewardType picks the
 * player stat to change and a label color, Value gives the amount, and the acquisition is logged.
 * A floating label then shows the amount near the object. Finally the object leaves the reward
 * manager, may advance the tutorial, and destroys its own GameObject. Because the label color
 * starts as white and only recognized types change it, the color also decides whether a label
 * appears.
 */
using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo.Rendering;
using UnityEngine;
using AppProtos;

/// <summary>
/// Reward object for quests that extends the class from the quest framework.
/// This one applies rewards to the client in the OnTriggered delegate.
/// </summary>
public class WELBEREXRewardObject : RewardObject
{
    /// <summary>
    /// Prefab cloned for each recognized reward; it must be assigned, because Instantiate is called
    /// on it every time a label is shown.
    /// </summary>
    public RewardLabel rewardLabelPrefab = null;

    /// <summary>
    /// Holds the label created by the latest trigger; the GameObject holding this component is
    /// destroyed right after it is set.
    /// </summary>
    private RewardLabel _instRewardLabel;

    /// <summary>
    /// Colors per reward type, given as 0–255 Color32 values and converted to Unity's 0–1 Color, so
    /// (0, 255, 0, 255) becomes (0, 1, 0, 1); none of them is white.
    /// </summary>
    private Color _colorEnergy = new Color32(0, 255, 0, 255);
    private Color _colorHC = new Color32(213, 86, 188, 255);
    private Color _colorSC = new Color32(255, 255, 53, 255);
    private Color _colorExp = new Color32(107, 145, 252, 255);
    private Color _colorProject = new Color32(255, 128, 192, 255);
    private Color _colorInspAdventure = new Color32(35, 160, 91, 255);
    private Color _colorInspBeauty = new Color32(247, 215, 27, 255);
    private Color _colorInspFun = new Color32(255, 88, 174, 255);
    private Color _colorInspLove = new Color32(235, 55, 66, 255);
    private Color _colorInspMagic = new Color32(117, 16, 188, 255);
    private Color _colorInspPower = new Color32(255, 131, 43, 255);
    private Color _colorInspMelancholy = new Color32(95, 200, 247, 255);

    /// <summary>
    /// Called by the base RewardObject when the reward fires; it ends by destroying this
    /// GameObject, so no code should touch the object after it returns.
    /// </summary>
    protected override void OnTriggered()
    {

        // White serves as the "unknown type" marker; it must not be used as a real reward color or
        // no label would show.
        Color labelColor = Color.white;// should not be seen by the player

        // Each recognized case sets a label color, applies Value to the player and logs it.
        // Currencies are logged through LogCurrencyAquisition with "sc" or "hc", and other types
        // through LogTCAquisition with the type name passed twice.
        switch (RewardType)
        {
            case AwardableEnum.Cash:
                labelColor = _colorSC;
                // Adds to the current value; the setters receive the new total rather than a
                // delta.
                var softCurrency = WELBEREXGameManager.Instance.Player.CurSoftCurrency + Value;
                WELBEREXGameManager.Instance.Player.SetSoftCurrency(softCurrency);
                // The log records only the amount gained, not the new total: with 100 held and
                // Value 25, the balance is set to 125 and 25 is logged.
                WELBEREXGameManager.Instance.LogCurrencyAquisition(Value, "sc", sourceType, source);
                break;
            case AwardableEnum.Gems:
                labelColor = _colorHC;
                var hardCurrency = WELBEREXGameManager.Instance.Player.CurHardCurrency + Value;
                WELBEREXGameManager.Instance.Player.SetHardCurrency(hardCurrency);
                WELBEREXGameManager.Instance.LogCurrencyAquisition(Value, "hc", sourceType, source);
                break;
            case AwardableEnum.XP:
                labelColor = _colorExp;
                var experience = WELBEREXGameManager.Instance.Player.CurExperience + Value;
                WELBEREXGameManager.Instance.Player.SetExperience(experience);
                WELBEREXGameManager.Instance.LogTCAquisition(RewardType.ToString(), Value, RewardType.ToString(), sourceType, source);
                break;
            case AwardableEnum.Energy:
                labelColor = _colorEnergy;
                var energy = WELBEREXGameManager.Instance.Player.CurEnergy + Value;
                WELBEREXGameManager.Instance.Player.SetEnergy(energy);
                WELBEREXGameManager.Instance.LogTCAquisition(RewardType.ToString(), Value, RewardType.ToString(), sourceType, source);
                break;
            case AwardableEnum.ProjectPoints:
                labelColor = _colorProject;
                // Unlike the other cases, Value is passed on alone: SetProjectPoints adds it to the
                // active project's rating.
                WELBEREXGameManager.Instance.Player.SetProjectPoints(Value);
                WELBEREXGameManager.Instance.LogTCAquisition(RewardType.ToString(), Value, RewardType.ToString(), sourceType, source);
                break;
            // Inspiration rewards go through IncrementInspiration with the matching
            // InspirationTypeEnum and Value, instead of reading the current amount and setting a
            // total here.
            case AwardableEnum.InspirationLove:
                labelColor = _colorInspLove;
                WELBEREXGameManager.Instance.Player.PlayerInspiration.IncrementInspiration(InspirationTypeEnum.Love, Value);
                WELBEREXGameManager.Instance.LogTCAquisition(RewardType.ToString(), Value, RewardType.ToString(), sourceType, source);
                break;
            case AwardableEnum.InspirationAdventure:
                labelColor = _colorInspAdventure;
                WELBEREXGameManager.Instance.Player.PlayerInspiration.IncrementInspiration(InspirationTypeEnum.Adventure, Value);
                WELBEREXGameManager.Instance.LogTCAquisition(RewardType.ToString(), Value, RewardType.ToString(), sourceType, source);
                break;
            case AwardableEnum.InspirationRage:
                labelColor = _colorInspMelancholy;
                WELBEREXGameManager.Instance.Player.PlayerInspiration.IncrementInspiration(InspirationTypeEnum.Rage, Value);
                WELBEREXGameManager.Instance.LogTCAquisition(RewardType.ToString(), Value, RewardType.ToString(), sourceType, source);
                break;
            case AwardableEnum.InspirationPower:
                labelColor = _colorInspPower;
                WELBEREXGameManager.Instance.Player.PlayerInspiration.IncrementInspiration(InspirationTypeEnum.Power, Value);
                WELBEREXGameManager.Instance.LogTCAquisition(RewardType.ToString(), Value, RewardType.ToString(), sourceType, source);
                break;
            case AwardableEnum.InspirationBeauty:
                labelColor = _colorInspBeauty;
                WELBEREXGameManager.Instance.Player.PlayerInspiration.IncrementInspiration(InspirationTypeEnum.Beauty, Value);
                WELBEREXGameManager.Instance.LogTCAquisition(RewardType.ToString(), Value, RewardType.ToString(), sourceType, source);
                break;
            case AwardableEnum.InspirationMagic:
                labelColor = _colorInspMagic;
                WELBEREXGameManager.Instance.Player.PlayerInspiration.IncrementInspiration(InspirationTypeEnum.Magic, Value);
                WELBEREXGameManager.Instance.LogTCAquisition(RewardType.ToString(), Value, RewardType.ToString(), sourceType, source);
                break;
            case AwardableEnum.InspirationFun:
                labelColor = _colorInspFun;
                WELBEREXGameManager.Instance.Player.PlayerInspiration.IncrementInspiration(InspirationTypeEnum.Fun, Value);
                WELBEREXGameManager.Instance.LogTCAquisition(RewardType.ToString(), Value, RewardType.ToString(), sourceType, source);
                break;
            // An unknown type changes no player state and logs an error; the label is skipped, but
            // the object is still removed and destroyed below.
            default:
                gtLogger.LogError("Unrecognized reward \"" + RewardType + "\" triggered");
                break;
        }

        // Labels appear only for recognized reward types; the default case leaves the color white.
        if (labelColor != Color.white)
        {
            // Init receives the raw amount and the color chosen in the switch, so the label shows
            // what was granted.
            _instRewardLabel = (RewardLabel)Instantiate(rewardLabelPrefab);
            _instRewardLabel.Init(Value, labelColor);
            // Parented beside this object and placed at its local position so the label appears
            // where the reward was.
            _instRewardLabel.transform.parent = transform.parent;
            // Assigning transform.parent keeps the world transform, so local position and scale
            // are set afterward to place the label at this object's spot at unit scale.
            _instRewardLabel.transform.localPosition = gameObject.transform.localPosition;
            _instRewardLabel.transform.localScale = Vector3.one;
        }

        // Unregisters from the reward manager before destroying, so the manager never holds a
        // destroyed object.
        gtRewardManager.Instance.RemoveRewardObject(this);
        // The count is read after RemoveRewardObject, so this reward is no longer counted; the
        // inspiration explanation starts only once the last pending reward during the
        // flower-tapping step has been collected.
        if (WELBEREXTutorialManager.Instance.IsExplainingTappingFlowers() && gtRewardManager.Instance.ActiveRewardCount() == 0)
            WELBEREXTutorialManager.Instance.ExplainInspiration();
        Destroy(gameObject);
    }
}
