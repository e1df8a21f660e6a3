/// <summary>
/// Updates guild war clash info and prompts the player when it becomes valid. Validity is read
/// before and after UpdateDate, and only a change from invalid to valid opens an OK/Cancel box with
/// a client dictionary string. The guild window is refreshed only while its war tab is current, and
/// the war tips and score panel are updated. Pressing OK opens the guild root UI with the parameter
/// "tabGuildWar"; OnGuildInfoOpen then switches to the tab named by that string, returning early if
/// opening failed, the parameter is not a string, or no guild controller exists.
/// </summary>
public class GC_GUILDWAR_RET_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILDWAR_RET_INFO packet)
    {
        bool lastvalid = GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo.IsValid();
        if (GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo != null)
        {
            GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo.UpdateDate(packet);
        }
        bool curvalid = GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo.IsValid();
        if (((null != GuildController.Instance()) && (GuildController.Instance().delGuildTabChanged != null)) && (GuildController.Instance().CurListType == GuildController.GUILD_TAB_TYPE.GUILD_TAB_WAR))
        {
            GuildController.Instance().delGuildTabChanged();
        }
        if ((null != FunctionButtonController.Instance()))
        {
            FunctionButtonController.Instance().UpdateGuildWarTips(true);
        }
        if (!lastvalid && curvalid)
        {
            MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{5810}", new object[0]), string.Empty, new MessageBoxController.OnOKClick(GC_GUILDWAR_RET_INFO_Handler.MsgBoxOpenGuildWar), null, MessageBoxController.PASSWORD.INVALID);
        }
        if ((null != GuildWarScoreController.Instance()))
        {
            GuildWarScoreController.Instance().UpdateScore();
        }
    }

    private static void MsgBoxOpenGuildWar()
    {
        UIManager.ShowUI(UIInfo.GuildRoot, new UIManager.OnOpenUIDelegate(GC_GUILDWAR_RET_INFO_Handler.OnGuildInfoOpen), "tabGuildWar");
    }

    public static void OnGuildInfoOpen(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }
        if (typeof(string) != param.GetType())
        {
            return;
        }
        if (GuildController.Instance() == null)
        {
            return;
        }
        GuildController.Instance().m_TabGuildController.ChangeTab(param as string);
    }
}
