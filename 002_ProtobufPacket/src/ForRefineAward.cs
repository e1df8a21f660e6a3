using System.Collections.Generic;
using UnityEngine;
using ProtobufPacket;

/// <summary>
/// Award panel at the end of a refine-for-others session (UIInfo.RefineAward): the items the
/// session earned, as GC_FINISH_FORREFINE listed them.
/// </summary>
public class ForRefineAward : MonoBehaviour
{
	public UILabel m_AwardLabel;

	private static ForRefineAward m_Instance = null;
	public static ForRefineAward Instance()
	{
		return m_Instance;
	}

	void Awake()
	{
		m_Instance = this;
	}

	void OnDestroy()
	{
		m_Instance = null;
	}

	public void InitAwardData(List<FORREFINE_AWARD> awards)
	{
		List<int> itemIds = new List<int>();
		List<int> itemCounts = new List<int>();
		foreach (FORREFINE_AWARD award in awards)
		{
			itemIds.Add(award.itemid);
			itemCounts.Add(award.count);
		}
		m_AwardLabel.text = TianDiBaoKuResult.GetAwardText(itemIds, itemCounts);
	}

	public void OnClickClose()
	{
		UIManager.CloseUI(UIInfo.RefineAward);
	}
}
