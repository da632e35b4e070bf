using AppProtos;
using UnityEngine;

/// <summary>
/// A friend's level in one skill, shown on the friend picker's button; hidden when the friend
/// lacks the skill.
/// </summary>
public class SkillInfo : MonoBehaviour
{
	[SerializeField]
	private UILabel levelLbl;

	public void AssignSkill(UserSkill skill)
	{
		gameObject.SetActive(skill != null);
		if (skill != null && levelLbl != null)
		{
			int level = WELBEREXGameManager.Instance.Player.GetCurrentSkillLevelIndex(skill.skillId, skill.points) + 1;
			levelLbl.text = level.ToString();
		}
	}
}
