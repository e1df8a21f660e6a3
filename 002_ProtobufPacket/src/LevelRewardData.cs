using System.Collections.Generic;
using ProtobufPacket;

/// <summary>
/// The level gift packs (等级礼包, LevelReward table) the player has already taken.
/// </summary>
public class LevelRewardData
{
    private List<int> m_ReceivedList = new List<int>();

    public bool IsReceived(int nRewardId)
    {
        return m_ReceivedList.Contains(nRewardId);
    }

    public void UpdateData(GC_SYNC_LEVELREWARDINFO packet)
    {
        m_ReceivedList.Clear();
        m_ReceivedList.AddRange(packet.ReceivedId);
    }

    public void CleanUp()
    {
        m_ReceivedList.Clear();
    }
}
