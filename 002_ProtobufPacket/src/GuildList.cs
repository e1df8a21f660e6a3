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
}
