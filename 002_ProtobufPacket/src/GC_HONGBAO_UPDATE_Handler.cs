/// <summary>
/// Hands a red packet update packet to HongBaoData for handling.
/// </summary>
public class GC_HONGBAO_UPDATE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_HONGBAO_UPDATE packet)
    {
        HongBaoData.HandlePacket(packet);
    }
}
