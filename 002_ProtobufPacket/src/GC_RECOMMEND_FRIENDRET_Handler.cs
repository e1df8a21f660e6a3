
/// <summary>
/// Shows a conditional friend-recommendation result through the relation controller when its
/// instance exists.
/// </summary>
public class GC_RECOMMEND_FRIENDRET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_RECOMMEND_FRIENDRET packet)
    {
        if (RelationController.Instance() != null)
        {
            RelationController.Instance().ShowCondationRecmmendResult(packet);
        }
    }
}
