/// <summary>
/// Passes the skill use reply to the main player, if one exists.
/// </summary>
public class GC_RET_USE_SKILL_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_RET_USE_SKILL packet)
    {
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ProcessRecvUseSkillPacket(packet);
        }
    }
}
