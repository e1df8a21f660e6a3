/*
 * Passes the present-receive packet to the player's bill record, and does nothing while that
 * record is null.
 */
using Games.GlobeDefine;

public class GC_PRESENT_RECEIVE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PRESENT_RECEIVE packet)
    {
        if (GameManager.PlayerDataPool.BillRecord == null)
        {
            return;
        }
        GameManager.PlayerDataPool.BillRecord.HandlePacket(packet);
    }
}
