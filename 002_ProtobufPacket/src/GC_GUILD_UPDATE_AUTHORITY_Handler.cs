public class GC_GUILD_UPDATE_AUTHORITY_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILD_UPDATE_AUTHORITY packet)
    {
        GameManager.PlayerDataPool.GuildInfo.UpdateGuildAuthority(packet);
        // The manage tab shows the authorities, so it redraws when it is the tab on screen.
        if ((null != GuildController.Instance()) && (null != GuildController.Instance().delGuildTabChanged) && (GuildController.Instance().CurListType == GuildController.GUILD_TAB_TYPE.GUILD_TAB_MANAGE))
        {
            GuildController.Instance().delGuildTabChanged();
        }
    }
}
