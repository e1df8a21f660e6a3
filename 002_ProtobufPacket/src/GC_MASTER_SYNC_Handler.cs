public class GC_MASTER_SYNC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MASTER_SYNC packet)
    {
        // MasterData keeps the data and refreshes the master windows that are open.
        MasterData.HandlePacket(packet);
    }
}
