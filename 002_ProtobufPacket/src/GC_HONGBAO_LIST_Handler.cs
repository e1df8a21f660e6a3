/// <summary>
/// Hands the full red packet list to HongBaoData for handling.
/// </summary>
public class GC_HONGBAO_LIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_HONGBAO_LIST packet)
    {
        HongBaoData.HandlePacket(packet);
    }
}
