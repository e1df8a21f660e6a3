/*
 * Handles a pushed master question only while the master feature is shown. Type 1 opens an
 * OK/Cancel box, and any other type just sets a pending flag in AutoPlayerData. OK opens the
 * master root UI on its FindMaster tab and then the answer editor; both OK and Cancel clear the
 * flag.
 */
using Games.GlobeDefine;

public class GC_PUSH_MASTERQUESTION_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PUSH_MASTERQUESTION packet)
    {
		if (!MasterData.IsMasterShow())
		{
			return;
		}
		
        if (packet.questionType == 1)
        {
            MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(6338),
                    string.Empty, AnswerQuestion,
                    CancleAnswer);
        }
        else
        {
            // 下线挂机，填写师徒宣言
            AutoPlayerData.IsNeedPushMasterQuestion = true;
        }
    }

    private static void AnswerQuestion()
    {
        // ShowMasterAnswer is passed as the show callback, so the answer editor opens only after
        // the UI reports whether it was shown.
        UIManager.ShowUI(UIInfo.MasterRoot,ShowMasterAnswer);
        AutoPlayerData.IsNeedPushMasterQuestion = false;
        // The tab name is stored after ShowUI is called, so MasterRootLogic must read SavedTabName
        // later than this call for it to apply.
        MasterRootLogic.SavedTabName = "FindMaster";
    }

    private static void CancleAnswer()
    {
        AutoPlayerData.IsNeedPushMasterQuestion = false;
    }

    public static void ShowMasterAnswer(bool bSuccess, object param)
    {

        // 不是玩家打开，不显示
        if (!bSuccess)
        {
            return;
        }
		
		// The editor also needs the master-and-pupil config switch on and the find logic instance
		// present; if either is missing, it returns quietly.
		if (!GlobeVar._GameConfig.m_IsOpenMasterAndPupilLb)
		{
			return;
		}
		
		if (FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns()!= null)
		{
			FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns().OnClickEditAnswer();
		}
    }
}
