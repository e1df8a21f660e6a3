using Games;
using Games.Item;
using Games.Mission;
using Games.Table;
using Games.GlobeDefine;
using Games.Billboard;
using Games.Team;
using Games.Implement;
using Games.SceneObj;
using Games.SceneEffect;
using Games.GameObj;
using Games.LogicObj;
using Games.Message;
using Games.LoginBaiBaoXiang;
using Games.Rank;
using Games.Relation;
using Games.Mail;
using Games.Guild;
using UnityEngine;
using Games.Chat;
using Games.ZHuan;
using Games.Hotkey;
using Games.Wings;
using Games.Role;
using ProtobufPacket;
using GameProcedure = Games.Implement.GameProcedure;
using Games.Char;

public class GC_CANCEL_AUTOCOMBAT_Handler
{    
    public static void ReceivePacket(GC_CANCEL_AUTOCOMBAT packet)
    { 
        if(ObjManager.MainPlayer != null)
        {
            // Stops the local auto-combat first, so the button refresh that follows reads the
            // cancelled state.
            ObjManager.MainPlayer.CancelAutoCombat();
        }

        if (FunctionButtonController.Instance() != null)
        {
            FunctionButtonController.Instance().UpdateAutoFightBtnState();
        }
    }
}
