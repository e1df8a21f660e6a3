/// <summary>
/// Stores the guild list in player data, then redraws the guild list window when one is open.
/// </summary>
public class GC_GUILD_RET_LIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILD_RET_LIST packet)
    {
        GameManager.PlayerDataPool.guildList.UpdateData(packet);

        if (null != GuildListController.Instance())
        {
            GuildListController.Instance().UpdateGuildListData();
        }
    }
}
