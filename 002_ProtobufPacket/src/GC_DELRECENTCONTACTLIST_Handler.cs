/*
 * Removes a guid from the recent-contact list. A null packet is ignored.
 */
using Network;

public class GC_DELRECENTCONTACTLIST_Handler 
{     
    public static void ReceivePacket(ProtobufPacket.GC_DELRECENTCONTACTLIST packet)
    {
        if (null == packet)
        {
            return;
        }
        GameManager.PlayerDataPool.RecentContactList.DelRelation(packet.Guid);
    }		    	   
}
