/*
 * Fills one row of the big-world dragon ranking with a guild's place, name, server and dragon
 * value, taken from a protobuf list item.
 */
using UnityEngine;
using ProtobufPacket;

public class OtherBWDragonItem : MonoBehaviour {

    public UILabel m_GuildPlace;                       //工会排名
    public UILabel m_GuildName;                        //工会名
    public UILabel m_GuildServerName;                  //工会所属服务器
    public UILabel m_GuildDragonValue;                 //工会龙值



    public void SetData(_BIGWORLD_DRAGON_LIST_ITEM itemInfo)
    {
        // The labels are cleared first, so a null item leaves the row blank instead of showing an
        // older entry.
        ClearData();

        if (itemInfo == null)
        {
            return;
        }

        // nPlace is zero-based, so place 0 is shown as "1".
        m_GuildPlace.text = (itemInfo.nPlace+1).ToString();
        m_GuildName.text = itemInfo.szGuildName;
        m_GuildServerName.text = itemInfo.szGuildServerName;
        m_GuildDragonValue.text = itemInfo.nDragonValue.ToString();

    }


    public void ClearData()
    {
        m_GuildPlace.text = string.Empty;                       //工会排名
        m_GuildName.text = string.Empty;                        //工会名
        m_GuildServerName.text = string.Empty;                  //工会所属服务器
        m_GuildDragonValue.text = string.Empty;                 //工会龙值

    }

}
