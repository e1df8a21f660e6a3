/*
 * Updates family data from a union info packet, then reinitializes the family and family union
 * views that are currently open.
 */
using Network;

public class GC_FAMILYUNION_RET_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_FAMILYUNION_RET_INFO packet)
    {
        if (null != GameManager.PlayerDataPool.FamilyInfo)
        {
            GameManager.PlayerDataPool.FamilyInfo.UpdateData(packet);
        }
        if(FamilyController.Instance())
        {
            FamilyController.Instance().initView();
        }
        if(FamilyUnionLogic.Instance())
        {
            FamilyUnionLogic.Instance().InitView();
        }
    }
}
