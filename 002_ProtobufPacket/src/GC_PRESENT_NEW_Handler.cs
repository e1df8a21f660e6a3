/*
 * Passes the new-present packet to the player's bill record, and does nothing while that record is
 * null.
 */
using Games.GlobeDefine;


public class GC_PRESENT_NEW_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PRESENT_NEW packet)
    {
        if (GameManager.PlayerDataPool.BillRecord == null)
        {
            return;
        }

        GameManager.PlayerDataPool.BillRecord.HandlePacket(packet);
    }
}
