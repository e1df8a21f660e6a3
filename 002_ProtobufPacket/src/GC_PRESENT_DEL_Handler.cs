/*
 * Passes the present-delete packet to the player's bill record, and does nothing while that record
 * is null.
 */
using Games.GlobeDefine;


public class GC_PRESENT_DEL_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PRESENT_DEL packet)
    {
        if (GameManager.PlayerDataPool.BillRecord == null)
        {
            return;
        }

        GameManager.PlayerDataPool.BillRecord.HandlePacket(packet);
    }
}
