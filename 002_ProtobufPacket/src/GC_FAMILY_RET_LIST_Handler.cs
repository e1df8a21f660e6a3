/*
 * Stores a family list packet, then tells the open family list window to refresh, passing an empty
 * string.
 */
using Network;

public class GC_FAMILY_RET_LIST_Handler
{    
    public static void ReceivePacket(ProtobufPacket.GC_FAMILY_RET_LIST packet)
    {
        if (null != GameManager.PlayerDataPool.familyList)
        {
            GameManager.PlayerDataPool.familyList.UpdateData(packet);
        }

        if (null != FamilyListLogic.Instance())
        {
            FamilyListLogic.Instance().UpdateFamilyListData(string.Empty);
        }
    }
}
