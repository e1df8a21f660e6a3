/// <summary>
/// Passes the talisman collection flags packet to the talisman list, which applies it.
/// </summary>
public class GC_SYNCTALISMANCOLLECT_FLAGS_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_SYNCTALISMANCOLLECT_FLAGS packet)
    {
        GameManager.PlayerDataPool.TalismanList.HandleServerTalismanList(packet);
    }
}
