public class GC_GUILD_RET_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILD_RET_INFO packet)
    {
        // The guild data is replaced first, then the open guild window redraws its tab from it.
        GameManager.PlayerDataPool.GuildInfo.UpdateData(packet);
        if (null != GuildController.Instance())
        {
            GuildController.Instance().UpdateGuildTiShi();
            if (null != GuildController.Instance().delGuildTabChanged)
            {
                GuildController.Instance().delGuildTabChanged();
            }
        }
    }
}
