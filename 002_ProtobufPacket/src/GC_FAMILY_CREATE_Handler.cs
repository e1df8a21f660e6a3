/*
 * Records a newly created family's guid, shows a centre notice and cancels the family view. It
 * then refreshes the family controller, or opens the family root if the controller is not open.
 */
using Network;

public class GC_FAMILY_CREATE_Handler 
{    
    public static void ReceivePacket(ProtobufPacket.GC_FAMILY_CREATE packet)
    {
        GameManager.PlayerDataPool.FamilyInfo.FamilyGuid = packet.familyGuid;
        Utils.CentreNotice("#{2293}", false);
        if (FamilyViewLogic.Instance())
        {
            FamilyViewLogic.Instance().OnCancel();
        }

        if(FamilyController.Instance())
        {
            FamilyController.Instance().initView();
        }
        else
            UIManager.ShowUI(UIInfo.FamilyRoot);
    }
}
