
/// <summary>
/// Shows a confirmation box chosen by the request type. The 3v3 match start, sign-in transfer,
/// origin confirmation and gun king types each open an OK/Cancel box with their own string id, and
/// the qinggong king type opens a countdown variant. The first two checks are exclusive of each
/// other, while the rest are separate ifs. Unmatched types show nothing. OK always sends the
/// ask-go-to-big-world packet, and cancel passes null, so it sends nothing.
/// </summary>
public class GC_REQ_CHANGETOBIGWORLD_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_REQ_CHANGETOBIGWORLD packet)
    {
        if (packet.reqType == (int)EInterSectionConstant.ApplyOne2BigWorld_Req3v3MatchStart)
        {
			//被邀请了右击 大世界3v3 组队赛匹配开始
            MessageBoxController.OpenOKCancelBox(7160, 2, OnClickOK, null);
        }
        else if (packet.reqType == (int)EInterSectionConstant.ApplyOne2BigWorld_Sign_IngNeedTransfer)
        {
            //被邀请
			MessageBoxController.OpenOKCancelBox(7137, 2, OnClickOK, null);
        }
		
		//需求原服需要二次确认
        if (packet.reqType == (int)EInterSectionConstant.ApplyOne2BigWorld_OriginNeedConf)
        {
            MessageBoxController.OpenOKCancelBox(7138, 2, OnClickOK, null);
        }
        
        //需求跨服枪法之王
        if (packet.reqType == (int)EInterSectionConstant.ApplyOne2BigWorld_OriginNeedConf_GunFinalKingCrossType)
        {
            MessageBoxController.OpenOKCancelBox(7396, 2, OnClickOK, null);
        }

        if (packet.reqType == (int)EInterSectionConstant.ApplyOne2BigWorld_OriginNeedConf_QingGongKing)
        {
            MessageBoxController.OpenOKCancelCountDownBox(7431, 2, OnClickOK, null,null,10,false);
        }
    }

    static void OnClickOK()
    {
        CG_BWPVPFINAL_ASKGOTOBIGWORLD_PAK pak = new CG_BWPVPFINAL_ASKGOTOBIGWORLD_PAK();
        pak.SendPacket();
    }
}
