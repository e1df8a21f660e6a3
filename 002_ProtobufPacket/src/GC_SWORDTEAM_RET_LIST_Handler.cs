/// <summary>
/// Stores the sword team list, then redraws an open list window, passing an empty string.
/// </summary>
public class GC_SWORDTEAM_RET_LIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_SWORDTEAM_RET_LIST packet)
    {
        GameManager.PlayerDataPool.swordteamList.UpdateData(packet);
        if (null != SwordTeamListLogic.Instance())
        {
            SwordTeamListLogic.Instance().UpdateSwordTeamListData(string.Empty);
        }
    }
}
