/// <summary>
/// Hands the server's picture-delete signature, with bucket, app id, file id and request type, to
/// the relation controller if it exists.
/// </summary>
public class GC_GIVESIGN_FORPICDEL_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GIVESIGN_FORPICDEL packet)
    {
        if (RelationController.Instance() != null)
        {
            RelationController.Instance().ServerSignForDelGenerated(packet.bucketname, packet.appid, packet.sign, packet.fileId, packet.reqSignType);
        }
    }
}
