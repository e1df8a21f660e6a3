using System.Collections.Generic;

/// <summary>
/// 帮会浏览列表: the guilds the guild list window shows to a player looking for one to join
/// (PlayerData.guildList), in the pattern of FamilyList.
/// </summary>
public class GuildList
{
    private List<GuildPreviewInfo> m_GuildInfoList = new List<GuildPreviewInfo>();

    public void CleanUp()
    {
        m_GuildInfoList.Clear();
    }

    public List<GuildPreviewInfo> GuildInfoList
    {
        get { return m_GuildInfoList; }
    }

    /// <summary>
    /// Replaces the list with the server's answer, as FamilyList.UpdateData does; a guid of
    /// ulong.MaxValue is an empty slot, and a list shorter than guildGuid leaves that field at the
    /// GuildPreviewInfo default.
    /// </summary>
    public void UpdateData(ProtobufPacket.GC_GUILD_RET_LIST list)
    {
        m_GuildInfoList.Clear();
        for (int i = 0; i < list.guildGuid.Count; ++i)
        {
            GuildPreviewInfo previewInfo = new GuildPreviewInfo();
            previewInfo.GuildGuid = list.guildGuid[i];
            if (previewInfo.GuildGuid == ulong.MaxValue)
            {
                continue;
            }

            if (i < list.guildName.Count) previewInfo.GuildName = list.guildName[i];
            if (i < list.guildLevel.Count) previewInfo.GuildLevel = list.guildLevel[i];
            if (i < list.guildMemberNum.Count) previewInfo.GuildCurMemberNum = list.guildMemberNum[i];
            if (i < list.guildVitality.Count) previewInfo.GuildVitality = list.guildVitality[i];
            if (i < list.guildChiefGuid.Count) previewInfo.GuildChiefGuid = list.guildChiefGuid[i];
            if (i < list.guildChiefName.Count) previewInfo.GuildChiefName = list.guildChiefName[i];
            if (i < list.guildChiefProf.Count) previewInfo.GuildChiefProfession = list.guildChiefProf[i];

            m_GuildInfoList.Add(previewInfo);
        }
    }
}
