/// <summary>
/// Caches the pushed recommended-friend list as new tag info through TagPushInfosContainer.
/// </summary>
public class GC_PUSH_RECOMMOND_FRIEND_LIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PUSH_RECOMMOND_FRIEND_LIST packet)
    {
        TagPushInfosContainer.CacheNewTagInfos(packet);
    }
}
