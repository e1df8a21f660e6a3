/// <summary>
/// Updates the clash info's guild war score when clash info exists, refreshes the guild window only
/// while its war tab is current, and updates the score panel if present.
/// </summary>
public class GC_GUILDWAR_SCORE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILDWAR_SCORE packet)
    {
        if (GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo != null)
        {
            GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo.UpdateGuildWarScore(packet);
        }
        if (((GuildController.Instance() != null) && (GuildController.Instance().delGuildTabChanged != null)) && (GuildController.Instance().CurListType == GuildController.GUILD_TAB_TYPE.GUILD_TAB_WAR))
        {
            GuildController.Instance().delGuildTabChanged();
        }
        if ((null != GuildWarScoreController.Instance()))
        {
            GuildWarScoreController.Instance().UpdateScore();
        }
    }
}
