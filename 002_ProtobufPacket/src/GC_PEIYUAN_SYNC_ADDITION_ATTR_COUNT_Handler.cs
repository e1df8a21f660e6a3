/// <summary>
/// Passes each PeiYuan addition-attribute count sync packet straight to the player's PeiYuan data
/// for updating.
/// </summary>
public class GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PEIYUAN_SYNC_ADDITION_ATTR_COUNT packet)
    {
        GameManager.PlayerDataPool.PlayerPeiYuan.UpdateData(packet);
    }
}
