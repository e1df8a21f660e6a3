/// <summary>
/// Passes the level packet to MengJingHeYangData to update the level.
/// </summary>
public class GC_MENGJINGHEYANG_LEVEL_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MENGJINGHEYANG_LEVEL packet)
    {
        MengJingHeYangData.UpdateLevel(packet);
    }
}
