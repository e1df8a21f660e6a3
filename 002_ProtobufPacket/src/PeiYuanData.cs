using System.Collections.Generic;
using ProtobufPacket;

/// <summary>
/// The player's cultivation (培元) data: how many additional attributes of each kind were added.
/// The server syncs it once the feature is open for the player, so it counts as open from the
/// first sync on.
/// </summary>
public class PeiYuanData
{
	public List<int> AdditionAttrCount = new List<int>();
	private bool m_bSynced = false;

	public void UpdateData(GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT packet)
	{
		AdditionAttrCount = new List<int>(packet.attrCount);
		m_bSynced = true;
	}

	public void CleanUp()
	{
		AdditionAttrCount.Clear();
		m_bSynced = false;
	}

	public static bool IsOpen()
	{
		return GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.PlayerPeiYuan != null
			&& GameManager.PlayerDataPool.PlayerPeiYuan.m_bSynced;
	}
}
