public class GC_MASTER_PROAPPRENTICE_ADD_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MASTER_PROAPPRENTICE_ADD packet)
    {
        // MasterData keeps the data and refreshes the master windows that are open.
        MasterData.HandlePacket(packet);
    }
}
