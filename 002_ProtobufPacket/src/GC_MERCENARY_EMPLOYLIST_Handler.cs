public class GC_MERCENARY_EMPLOYLIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MERCENARY_EMPLOYLIST packet)
    {
        // PVPData keeps the employed list and refreshes the open team page.
        PVPData.ShowMercenaryEmployed(packet);
    }
}
