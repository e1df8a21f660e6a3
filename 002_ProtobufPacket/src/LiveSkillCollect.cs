using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;

/// <summary>
/// Collect page of the life-skill window (天工): the level and experience of each collect skill
/// (mining, hunting, fishing) with the experience its next level needs, the kind of collecting
/// chosen, and the player's stamina.
/// </summary>
public class LiveSkillCollect : MonoBehaviour
{
	// One per LIVESKILL_TYPE (collect, hunt, fishing).
	public UILabel[] m_SkillLevelLabels;
	public UILabel[] m_SkillExpLabels;
	public UILabel m_StaminaLabel;

	private ECollectType m_CurType = ECollectType.ECOLLECT_MINING;

	public ECollectType CurType
	{
		get { return m_CurType; }
	}

	// With no kind given, mining is shown.
	public void InitInfo(ECollectType type)
	{
		m_CurType = type == ECollectType.ECOLLECT_NONE ? ECollectType.ECOLLECT_MINING : type;
		UpdateCollectInfo();
		UpStamina();
	}

	public void UpdateCollectInfo()
	{
		if (GameManager.PlayerDataPool == null)
		{
			return;
		}
		for (int i = 0; i < m_SkillLevelLabels.Length && i < GameManager.PlayerDataPool.CollectSkills.Length; ++i)
		{
			int nLevel = GameManager.PlayerDataPool.CollectSkills[i].mLevel;
			int nExp = GameManager.PlayerDataPool.CollectSkills[i].mExp;
			m_SkillLevelLabels[i].text = nLevel.ToString();
			if (i < m_SkillExpLabels.Length)
			{
				Tab_CollectSkill next = GetCollectSkill(i, nLevel + 1);
				m_SkillExpLabels[i].text = next != null ? nExp + "/" + next.NeedExp : nExp.ToString();
			}
		}
	}

	// The CollectSkill row of one skill type at one level.
	public static Tab_CollectSkill GetCollectSkill(int nSkillType, int nLevel)
	{
		foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<Tab_CollectSkill>> pair in TableManager.GetCollectSkill())
		{
			Tab_CollectSkill row = pair.Value[0];
			if (row.SkillType == nSkillType && row.SkillLevel == nLevel)
			{
				return row;
			}
		}
		return null;
	}

	public void UpStamina()
	{
		if (GameManager.PlayerDataPool == null || ObjManager.MainPlayer == null)
		{
			return;
		}
		m_StaminaLabel.text = GameManager.PlayerDataPool.CurStamina + "/" + ObjManager.MainPlayer.GetStaminaFull();
	}
}
