/// <summary>
/// Hands the inviter's server id and interact type to InteractData as a received request.
/// </summary>
public class GC_REQUEST_INTERACT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_REQUEST_INTERACT packet)
    {
        InteractData.ReceiveRequest(packet.inviterServerID, packet.interactType);
    }
}
