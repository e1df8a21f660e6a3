using UnityEngine;
using ProtobufPacket;

/// <summary>
/// Result panel of a vault sweep: the rewards of the swept tiers (GC_TDBK_SWEEP_RET, stored
/// before the panel opens).
/// </summary>
public class TianDiBaoKuSweepResult : MonoBehaviour
{
	public static GC_TDBK_SWEEP_RET m_Packet = null;

	public UILabel m_AwardLabel;

	void OnEnable()
	{
		if (m_Packet != null)
		{
			m_AwardLabel.text = TianDiBaoKuResult.GetAwardText(m_Packet.ItemId, m_Packet.ItemCount);
		}
	}

	public void OnClickClose()
	{
		UIManager.CloseUI(UIInfo.TianDiSweep);
	}
}
