using System.Collections.Generic;
using ProtobufPacket;

/// <summary>
/// The reward multiples (多倍活动) the server runs now, by activity id; an activity not listed
/// runs at its normal reward.
/// </summary>
public class TotalActivityMulti
{
    private Dictionary<int, int> m_ActivityMulti = new Dictionary<int, int>();

    /// <summary>The whole set of multiples, replacing the last one.</summary>
    public void HandlePacket(GC_ACTIVITYMULTI_SYNC packet)
    {
        m_ActivityMulti.Clear();
        for (int i = 0; i < packet.ActivityId.Count && i < packet.Multi.Count; i++)
        {
            m_ActivityMulti[packet.ActivityId[i]] = packet.Multi[i];
        }
    }

    public void CleanUp()
    {
        m_ActivityMulti.Clear();
    }
}
