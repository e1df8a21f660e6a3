/*
 * Fills one dragon ranking row from a list item, and ClearData blanks all four labels.
 */
using UnityEngine;

public class GuildZhulongOhterItem : MonoBehaviour
{
    public UILabel m_GuildPlace;
    public UILabel m_GuildName;
    public UILabel m_GuildCombatValue;
    public UILabel m_GuildDragonValue;

    public void SetData(ProtobufPacket._GUILD_DRAGON_LIST_ITEM itemInfo)
    {
        // Clearing first means a null item leaves an empty row. The place is shown one-based, so
        // nPlace 0 displays as "1".
        this.ClearData();
        if (itemInfo == null) { return; }
        m_GuildPlace.text = (itemInfo.nPlace + 1).ToString();
        m_GuildName.text = itemInfo.szGuildName;
        m_GuildCombatValue.text = itemInfo.nGuildCombatValue.ToString();
        m_GuildDragonValue.text = itemInfo.nGuildDragonValue.ToString();
    }

    public void ClearData()
    {
        m_GuildPlace.text = string.Empty;
        m_GuildName.text = string.Empty;
        m_GuildCombatValue.text = string.Empty;
        m_GuildDragonValue.text = string.Empty;
    }

}
