/*
 * Updates family data from a family info packet, then reinitializes each open view that shows it:
 * the family controller, recruit window and union window. Views that are not open are skipped.
 */
using Network;

public class GC_FAMILY_RET_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_FAMILY_RET_INFO packet)
    {
        if (null != GameManager.PlayerDataPool.FamilyInfo)
        {
            GameManager.PlayerDataPool.FamilyInfo.UpdateData(packet);
        }
        if (FamilyController.Instance())
        {
            FamilyController.Instance().initView();
        }
        if(FamilyRecruitLogic.Instance())
        {
            FamilyRecruitLogic.Instance().InitView();
        }
        if(FamilyUnionLogic.Instance())
        {
            FamilyUnionLogic.Instance().InitView();
        }
    }
}
