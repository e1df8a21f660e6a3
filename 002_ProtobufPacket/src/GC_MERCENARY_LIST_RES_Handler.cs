public class GC_MERCENARY_LIST_RES_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MERCENARY_LIST_RES packet)
    {
        // PVPData keeps the list and opens the team window to show it.
        PVPData.ShowMercenaryList(packet);
    }
}
