/*
 * Builds a skill level-up popup from a prefab under the window root and fills its body text with
 * the skill's localized name and award level. The popup stays inactive until Open. The confirm
 * callback is wired only once opening completes, and the back key runs it too, so going back
 * counts as claiming.
 */
using AppProtos;
using pellaNo;
using UnityEngine;
using pellaNo.Objects;

/// <summary>
/// Popup for a skill that went up a level; its button runs the claim callback, which spawns the
/// skill's awards and closes the popup.
/// </summary>
public class SkillLevelUpNotify : Window
{
	private static readonly string prefabPath = "Prefabs/UI/Windows/SkillLevelUpNotify";

	[SerializeField]
	private UIButton confirmBtn;

	private EventDelegate btnCallback;

	public SkillAward Award { get; private set; }

	/// <summary>
	/// A popup for the award of the player's skill; null without a prefab.
	/// </summary>
	public static SkillLevelUpNotify Create(SkillAward skillAward, UserSkill userSkill, EventDelegate btnCallback)
	{
		SkillLevelUpNotify prefab = (SkillLevelUpNotify)Resources.Load(prefabPath, typeof(SkillLevelUpNotify));
		if (!prefab)
		{
			return null;
		}

		SkillLevelUpNotify window = GameObject.Instantiate(prefab);
		window.transform.parent = gtSingleton<UiManager>.Instance.WindowRoot;
		window.transform.localScale = Vector3.one;
		window.transform.localPosition = Vector3.zero;
		window.Init(skillAward, userSkill, btnCallback);
		return window;
	}

	private void Init(SkillAward skillAward, UserSkill userSkill, EventDelegate btnCallback)
	{
		Award = skillAward;
		this.btnCallback = btnCallback;

		Skill skill = null;
		// An unknown skill id leaves skill null, so the name is empty rather than an error; a
		// missing levelAward shows level 0.
		StaticDataManager.Instance.Skills.TryGetValue(skillAward.skillId, out skill);
		gtVariableTable.SetString("skill_name", skill != null ? Localization.Get(skill.displayName) : string.Empty);
		gtVariableTable.SetValue("skill_level", skillAward.levelAward != null ? skillAward.levelAward.level : 0);
		bodyLabel.text = gtVariableTable.FillInString(Localization.Get("LOC_SKILL_LEVEL_UP"));

		EventDelegate.Add(onOpenComplete, OnOpenCompleted, true);
		gameObject.SetActive(false);
		IsInitialized = true;
	}

	private void OnOpenCompleted()
	{
		// Added only after opening finishes, so taps during the open animation do nothing; the
		// true flag makes it run once.
		EventDelegate.Add(confirmBtn.onClick, btnCallback, true);
	}

	protected override void Awake()
	{
		base.Awake();
		// Destroy runs after every close, so each Create makes a fresh popup.
		EventDelegate.Add(onCloseComplete, new EventDelegate(Destroy), false);
	}

	public override bool Open()
	{
		gameObject.SetActive(true);
		return base.Open();
	}

	public override bool Back()
	{
		// Before opening completes onClick is still empty, so Back returns false and nothing is
		// claimed.
		if (confirmBtn.onClick != null && confirmBtn.onClick.Count > 0)
		{
			EventDelegate.Execute(confirmBtn.onClick);
			return true;
		}
		return false;
	}
}
