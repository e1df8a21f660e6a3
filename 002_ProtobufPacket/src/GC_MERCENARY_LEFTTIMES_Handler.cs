/// <summary>
/// Gives PVPData the mercenary left-times packet through SetMercenaryLeftTimes.
/// </summary>
public class GC_MERCENARY_LEFTTIMES_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MERCENARY_LEFTTIMES packet)
    {
        PVPData.SetMercenaryLeftTimes(packet);
    }
}
