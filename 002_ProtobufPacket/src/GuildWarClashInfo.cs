using System.Collections.Generic;

/// <summary>
/// One battle line (scene) of the coming guild war.
/// </summary>
public class GuildWarSceneInfo
{
    public SceneID m_SceneID = new SceneID(-1, -1);
    /// <summary>Whether the line can be entered now.</summary>
    public bool sceneOpen = false;
}

/// <summary>
/// The guild war the main player's guild is matched in: the red and blue guilds, the scores of
/// both sides and the battle lines. Filled from GC_GUILDWAR_RET_INFO and GC_GUILDWAR_SCORE.
/// </summary>
public class GuildWarClashInfo
{
    public ulong m_RedGuildGuid = ulong.MaxValue;
    public string m_RedGuildName = string.Empty;
    public ulong m_BlueGuildGuid = ulong.MaxValue;
    public string m_BlueGuildName = string.Empty;
    public int m_SelfGuildWarScore = 0;
    public int m_RivalGuildWArScore = 0;
    public List<GuildWarSceneInfo> m_SceneList = new List<GuildWarSceneInfo>();

    public void CleanUp()
    {
        m_RedGuildGuid = ulong.MaxValue;
        m_RedGuildName = string.Empty;
        m_BlueGuildGuid = ulong.MaxValue;
        m_BlueGuildName = string.Empty;
        m_SelfGuildWarScore = 0;
        m_RivalGuildWArScore = 0;
        m_SceneList.Clear();
    }

    /// <summary>
    /// A war is set up once both sides are known.
    /// </summary>
    public bool IsValid()
    {
        return m_RedGuildGuid != ulong.MaxValue && m_BlueGuildGuid != ulong.MaxValue;
    }

    /// <summary>
    /// True when the main player's guild is the red side of the current war.
    /// </summary>
    public static bool IsRedCamp()
    {
        Guild guild = GameManager.PlayerDataPool.GuildInfo;
        if (null == guild || null == guild.GuildWarClashInfo)
        {
            return false;
        }
        return guild.GuildWarClashInfo.IsSelfRed(guild.GuildGuid);
    }

    bool IsSelfRed(ulong selfGuildGuid)
    {
        return selfGuildGuid != ulong.MaxValue && selfGuildGuid == m_RedGuildGuid;
    }

    public void UpdateDate(ProtobufPacket.GC_GUILDWAR_RET_INFO packet)
    {
        CleanUp();
        if (null == packet)
        {
            return;
        }
        m_RedGuildGuid = packet.redguildguid;
        m_RedGuildName = packet.redguildname;
        m_BlueGuildGuid = packet.blueguildguid;
        m_BlueGuildName = packet.blueguildname;
        // The line lists are parallel; a line missing its instance id or open flag keeps -1 / false.
        for (int i = 0; i < packet.sceneclass.Count; i++)
        {
            GuildWarSceneInfo scene = new GuildWarSceneInfo();
            int inst = packet.sceneinst.Count > i ? packet.sceneinst[i] : -1;
            scene.m_SceneID = new SceneID(packet.sceneclass[i], inst);
            scene.sceneOpen = packet.sceneopen.Count > i && packet.sceneopen[i] > 0;
            m_SceneList.Add(scene);
        }
        UpdateScore(packet.redscore, packet.bluescore);
    }

    public void UpdateGuildWarScore(ProtobufPacket.GC_GUILDWAR_SCORE packet)
    {
        if (null == packet)
        {
            return;
        }
        UpdateScore(packet.redscore, packet.bluescore);
    }

    // Our side's score is the red one when we are the red camp, else the blue one.
    void UpdateScore(int redScore, int blueScore)
    {
        Guild guild = GameManager.PlayerDataPool.GuildInfo;
        if (null != guild && IsSelfRed(guild.GuildGuid))
        {
            m_SelfGuildWarScore = redScore;
            m_RivalGuildWArScore = blueScore;
        }
        else
        {
            m_SelfGuildWarScore = blueScore;
            m_RivalGuildWArScore = redScore;
        }
    }
}
