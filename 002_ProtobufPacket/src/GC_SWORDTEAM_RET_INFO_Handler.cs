public class GC_SWORDTEAM_RET_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_SWORDTEAM_RET_INFO packet)
    {
        // The player's own team data is replaced, then the open sword team window redraws from it.
        GameManager.PlayerDataPool.SwordTeamInfo.UpdateData(packet);
        if (null != SwordTeamController.Instance())
        {
            SwordTeamController.Instance().initView();
        }
    }
}
