using System.Collections.Generic;
using ProtobufPacket;

/// <summary>
/// The casting (铸灵) progress of each of the player's talismans, by talisman data id.
/// </summary>
public class TalismanVigourList
{
    private Dictionary<int, TalismanVigourItem> m_VigourList = new Dictionary<int, TalismanVigourItem>();

    public TalismanVigourItem GetTalismanVigourItem(int nTalismanId)
    {
        TalismanVigourItem item;
        return m_VigourList.TryGetValue(nTalismanId, out item) ? item : null;
    }

    /// <summary>The whole list, as the server sends it after a change.</summary>
    public void HandleTalismanCastList(GC_SYNC_TALISMANCASTVIGOUR_LIST packet)
    {
        m_VigourList.Clear();
        for (int i = 0; i < packet.TalismanId.Count; i++)
        {
            TalismanVigourItem item = new TalismanVigourItem();
            item.TalismanId = packet.TalismanId[i];
            item.CastingExp = i < packet.CastingExp.Count ? packet.CastingExp[i] : 0;
            item.CastingLevel = i < packet.CastingLevel.Count ? packet.CastingLevel[i] : 0;
            item.IsActive = i < packet.IsActive.Count && packet.IsActive[i];
            m_VigourList[item.TalismanId] = item;
        }
    }

    public void CleanUp()
    {
        m_VigourList.Clear();
    }
}
