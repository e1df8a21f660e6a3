/*
 * Forwards a group-info packet's id, name, member limits and member guids to the relation
 * controller, and drops it when that controller is absent.
 */
using Games.GlobeDefine;

public class GC_GET_GROUP_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GET_GROUP_INFO packet)
    {
        if (RelationController.Instance() != null)
        {
            RelationController.Instance().RespondGroupInfo(packet.id, 
                packet.groupName, 
                packet.maxMemberNum, 
                packet.curMemberNum,
                packet.playerGuids);
        }
    }
}
