/// <summary>
/// Copies the server's second-password state into the player's second-password data; when that
/// object is null the packet is ignored and not kept for later.
/// </summary>
public class GC_SYNC_SECPASSWORD_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_SYNC_SECPASSWORD_INFO packet)
    {
        if (GameManager.PlayerDataPool.PlayerSecPassWordData != null)
        {
            GameManager.PlayerDataPool.PlayerSecPassWordData.IsSecPasswordSetted = packet.isSecPasswordSetted;
            GameManager.PlayerDataPool.PlayerSecPassWordData.IsTodayRedPointReaded = packet.isTodayRedPointReaded;
            GameManager.PlayerDataPool.PlayerSecPassWordData.ForceLockReleaseDurTime = packet.forceLockReleaseDurTime;
        }
    }
}
