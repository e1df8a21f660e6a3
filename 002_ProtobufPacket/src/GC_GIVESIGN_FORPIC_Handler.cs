/// <summary>
/// Passes a picture signature plus its bucket, app id, file path, file id and request type to the
/// relation controller, when one exists.
/// </summary>
public class GC_GIVESIGN_FORPIC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GIVESIGN_FORPIC packet)
    {
        if (RelationController.Instance() != null)
        {
            RelationController.Instance().ServerSignGenerated(packet.bucketname, packet.appid, packet.sign, packet.filePath, packet.fileId, packet.reqSignType);
        }
    }
}
