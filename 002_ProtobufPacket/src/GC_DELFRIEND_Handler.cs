/*
 * Deletes a friend by guid from the friend list. It then asks the relation window to refresh its
 * list and close the delete-friend space window for that guid.
 */
using Network;
using Games.LogicObj;

public class GC_DELFRIEND_Handler 
{     
    public static void ReceivePacket(ProtobufPacket.GC_DELFRIEND packet)
    {
        if (null == packet)
        {
            return;
        }
        GameManager.PlayerDataPool.FriendList.DelRelation(packet.guid);
        if (null != RelationController.Instance())
        {
            RelationController.Instance().NeedToUpdateRelationList(false);
            RelationController.Instance().CloseDelFriendSpaceWindow(packet.guid);
        }
    }		    	   
}
