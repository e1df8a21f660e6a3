/*
 * Stops the main player's auto-combat, then syncs the auto-fight button to match. Each step is
 * skipped when its object is absent.
 */
using Games;
using Games.Item;
using Games.Mission;
using Games.Table;
using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine;
using Games.Chat;
using ProtobufPacket;

public class GC_CANCEL_AUTOCOMBAT_Handler
{    
    public static void ReceivePacket(GC_CANCEL_AUTOCOMBAT packet)
    { 
        if(ObjManager.MainPlayer != null)
        {
            ObjManager.MainPlayer.CancelAutoCombat();
        }

        if (FunctionButtonController.Instance() != null)
        {
            FunctionButtonController.Instance().UpdateAutoFightBtnState();
        }
    }
}
