public class GC_SWORDTEAM_RET_OTHERINFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_SWORDTEAM_RET_OTHERINFO packet)
    {
        // Another team is kept apart from the player's own and shown in the target team window.
        SwordTeam tarInfo = new SwordTeam();
        tarInfo.UpdateData(packet);
        SwordTeamTargetViewLogic.ShowSwordTeamTargetUI(tarInfo);
    }
}
