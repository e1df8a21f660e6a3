/// <summary>
/// Records the new guild guid, shows a centre notice, closes the guild list, updates the guild chat
/// tab and voice button, and opens the guild root window.
/// </summary>
public class GC_GUILD_CREATE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILD_CREATE packet)
    {
        GameManager.PlayerDataPool.GuildInfo.GuildGuid = packet.guildGuid;
        Utils.CentreNotice("#{1063}", false);
        if (GuildListController.Instance())
        {
            GuildListController.Instance().OnClose();
        }
        if (ChatInfoController.Instance() != null)
        {
            ChatInfoController.Instance().UpdateTabShow("Guild");
        }
        if (ChatFrameController.Instance() != null)
        {
            ChatFrameController.Instance().UpdateVoiceBtnShow();
        }
        UIManager.ShowUI(UIInfo.GuildRoot, null, null);
    }
}
