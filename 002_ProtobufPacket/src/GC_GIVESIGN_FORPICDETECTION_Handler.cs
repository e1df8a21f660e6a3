/// <summary>
/// Passes the picture-detection signature with its bucket, app id, file id and request type to the
/// relation controller when present.
/// </summary>
public class GC_GIVESIGN_FORPICDETECTION_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GIVESIGN_FORPICDETECTION packet)
    {
        if (RelationController.Instance() != null)
        {
            RelationController.Instance().ServerSignForDetectionGenerated(packet.bucketname, packet.appid, packet.sign, packet.fileId, packet.reqSignType);
        }
    }
}
