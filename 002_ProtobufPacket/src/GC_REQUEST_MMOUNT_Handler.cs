/// <summary>
/// Passes the source server id and invite type to MMountData as a received mount request.
/// </summary>
public class GC_REQUEST_MMOUNT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_REQUEST_MMOUNT packet)
    {
        MMountData.ReceiveRequest(packet.sourceServerID, packet.inviteType);
    }
}
