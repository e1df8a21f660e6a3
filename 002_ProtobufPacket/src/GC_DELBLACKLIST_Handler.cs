/*
 * Removes a guid from the blacklist, then has the relation window refresh and the chat player
 * window update its blacklist option for that guid. Each step is skipped when its target is null.
 */
using Network;
using Games.LogicObj;

public class GC_DELBLACKLIST_Handler 
{     
    public static void ReceivePacket(ProtobufPacket.GC_DELBLACKLIST packet)
    {
        if (null == packet)
        {
            return;
        }
        if(null != GameManager.PlayerDataPool.BlackList)
        {
            GameManager.PlayerDataPool.BlackList.DelRelation(packet.guid);
        }

        if (null != RelationController.Instance())
        {
            RelationController.Instance().NeedToUpdateBlackList();
            // The false argument tells both windows' blacklist handlers that this guid is being
            // removed, not added.
            RelationController.Instance().DealwithBlackListOption(false, packet.guid);
        }
        if (null != ChatInfoController.Instance())
        {
            ChatInfoController.Instance().DealwithBlackOptionInPlayerWindow(false, packet.guid);
        }
    }		    	   
}
