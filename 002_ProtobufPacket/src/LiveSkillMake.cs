using UnityEngine;
using Games.Item;
using Games.LogicObj;
using Games.Table;

/// <summary>
/// Make page of the life-skill window (天工): the level of each make skill, the player's stamina,
/// and the stuff chosen for making with how many the player holds.
/// </summary>
public class LiveSkillMake : MonoBehaviour
{
	// One per make skill.
	public UILabel[] m_MakeSkillLabels;
	public UILabel m_StaminaLabel;
	public UILabel m_StufNameLabel;
	public UILabel m_StufCountLabel;

	private int m_nStufItemID = -1;

	public void InitInfo()
	{
		UpdateMaketInfo();
		UpStamina();
	}

	public void UpdateMaketInfo()
	{
		if (GameManager.PlayerDataPool == null)
		{
			return;
		}
		for (int i = 0; i < m_MakeSkillLabels.Length && i < GameManager.PlayerDataPool.MakeSkills.Length; ++i)
		{
			m_MakeSkillLabels[i].text = GameManager.PlayerDataPool.MakeSkills[i].ToString();
		}
	}

	public void UpStamina()
	{
		if (GameManager.PlayerDataPool == null || ObjManager.MainPlayer == null)
		{
			return;
		}
		m_StaminaLabel.text = GameManager.PlayerDataPool.CurStamina + "/" + ObjManager.MainPlayer.GetStaminaFull();
	}

	// The stuff item picked (null when none is held): its name and the count held.
	public void UpStufInfo(Item stuf, int nItemID)
	{
		m_nStufItemID = nItemID;
		Tab_CommonItem tab = TableManager.GetCommonItemByID(nItemID, 0);
		m_StufNameLabel.text = tab != null ? tab.Name : string.Empty;
		int nCount = 0;
		if (stuf != null && stuf.IsValid() && GameManager.PlayerDataPool != null)
		{
			nCount = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemID);
		}
		m_StufCountLabel.text = nCount.ToString();
	}
}
