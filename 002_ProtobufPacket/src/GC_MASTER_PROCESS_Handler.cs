public class GC_MASTER_PROCESS_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MASTER_PROCESS packet)
    {
        // MasterData keeps the data and refreshes the master windows that are open.
        MasterData.HandlePacket(packet);
    }
}
