/*
 * Records whether the player picks the new-player option type (1) or the normal one (0) in
 * AutoPlayerData, sends a common-command packet for the choice and closes the chooser UI. A stored
 * value of 2 becomes 1 when this component is disabled or when the level changes at level 8 or
 * above.
 */
using UnityEngine;



public class ChooseOptionTypeController : MonoBehaviour
{
    private void OnDisable()
    {
        if(AutoPlayerData.PlayerAutoData.m_OptionTypeNewPers==2)
        {
            AutoPlayerData.PlayerAutoData.m_OptionTypeNewPers=1;
        }
    }

    public void OnClickChooseNewPersType()
    {
        AutoPlayerData.PlayerAutoData.m_OptionTypeNewPers=1;
        CG_COMMONCOMMAND_PAK send=new CG_COMMONCOMMAND_PAK();
        send.data.type=9;
        send.SendPacket();
        UIManager.CloseUI(UIInfo.ChooseOPtionType);

        if( FunctionButtonController.Instance())
            FunctionButtonController.Instance().StartAutoFightForNewPersForMission();
        NewGuide.NewGuid_CloseAutoFight();
    }

    public void OnClickChooseNormalType()
    {
        AutoPlayerData.PlayerAutoData.m_OptionTypeNewPers=0;
        CG_COMMONCOMMAND_PAK send=new CG_COMMONCOMMAND_PAK();
        send.data.type=10;
        send.SendPacket();
        UIManager.CloseUI(UIInfo.ChooseOPtionType);
    }

    public static void OnLevelChange()
    {
        // With no main player or below level 8 nothing changes; at level 8 or higher a stored 2
        // becomes 1, while 0 and 1 stay as they are.
        if(ObjManager.MainPlayer==null || ObjManager.MainPlayer.Level<8)
            return;
        if(AutoPlayerData.PlayerAutoData.m_OptionTypeNewPers==2)
        {
            AutoPlayerData.PlayerAutoData.m_OptionTypeNewPers=1;
        }
    }
}
