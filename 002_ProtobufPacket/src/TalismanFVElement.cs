using System.Collections.Generic;
using ProtobufPacket;

/// <summary>
/// The five element (五行) each of the player's talismans carries, by talisman data id; -1 for a
/// talisman that has none yet.
/// </summary>
public class TalismanFVElement
{
    private Dictionary<int, int> m_FVElement = new Dictionary<int, int>();

    public void HandleFVElementListPacket(GC_SYNC_TALISMAN_FIVEELEMENTLIST packet)
    {
        m_FVElement.Clear();
        for (int i = 0; i < packet.TalismanId.Count; i++)
        {
            m_FVElement[packet.TalismanId[i]] = i < packet.FVElement.Count ? packet.FVElement[i] : -1;
        }
    }

    /// <summary>One talisman's element after a switch.</summary>
    public void HandleUpdateFVElementItemPacket(GC_UPDATE_TALISMAN_FIVEELEMENTITEM packet)
    {
        m_FVElement[packet.talismanid] = packet.FVElement;
    }

    public void CleanUp()
    {
        m_FVElement.Clear();
    }
}
