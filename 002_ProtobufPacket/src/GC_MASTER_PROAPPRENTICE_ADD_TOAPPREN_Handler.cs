public class GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN packet)
    {
        // MasterData keeps the data and refreshes the master windows that are open.
        MasterData.HandlePacket(packet);
    }
}
