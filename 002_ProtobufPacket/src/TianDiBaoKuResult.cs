using System.Text;
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;
using ProtobufPacket;

/// <summary>
/// Result panel of the treasure vaults (天地宝库, and 神武宝库 with the same panel): the tier
/// reached and the rewards of the run the server reports (GC_TDBK_RESULT, stored before the panel
/// opens).
/// </summary>
public class TianDiBaoKuResult : MonoBehaviour
{
	public static GC_TDBK_RESULT m_Packet = null;

	public UILabel m_TierLabel;
	public UILabel m_AwardLabel;

	void OnEnable()
	{
		if (m_Packet == null)
		{
			return;
		}
		m_TierLabel.text = m_Packet.Tier.ToString();
		m_AwardLabel.text = GetAwardText(m_Packet.ItemId, m_Packet.ItemCount);
	}

	// One "name xcount" line per reward item.
	public static string GetAwardText(System.Collections.Generic.List<int> itemIds, System.Collections.Generic.List<int> itemCounts)
	{
		StringBuilder text = new StringBuilder();
		for (int i = 0; i < itemIds.Count && i < itemCounts.Count; ++i)
		{
			Tab_CommonItem item = TableManager.GetCommonItemByID(itemIds[i], 0);
			if (item != null)
			{
				text.Append(item.Name).Append(" x").Append(itemCounts[i]).Append('\n');
			}
		}
		return text.ToString();
	}

	public void OnClickClose()
	{
		if (m_Packet != null && m_Packet.SceneId == (int)ESCENE_ID.ESCENE_SHENWUBAOKU)
		{
			UIManager.CloseUI(UIInfo.ShenWuResult);
		}
		else
		{
			UIManager.CloseUI(UIInfo.TianDiResult);
		}
	}
}
