/*
 * Passes the wait-pay present sync packet to the player's bill record, and does nothing while the
 * record is null.
 */
using Games.GlobeDefine;

public class GC_PRESENT_WAITPAY_SYNC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PRESENT_WAITPAY_SYNC packet)
    {
        if (GameManager.PlayerDataPool.BillRecord == null)
        {
            return;
        }

        GameManager.PlayerDataPool.BillRecord.HandlePacket(packet);
    }
}
