/*
 * Static client state for character interactions. ReceiveRequest shows a count-down dialog whose
 * buttons send a CG_REPLY_INTERACT_PAK. MakeInteractWithNpc asks the server to start an
 * interaction. MakeInteract and CancelInteract apply the server's start and cancel broadcasts to
 * scene objects and the main player's UI. m_curInviterID is set on a request and read by the
 * dialog callbacks; m_curInteractType is set by requests and broadcasts and read by
 * GetCurInteractType.
 */
using System.Collections.Generic;
using Games.Mission;
using Games.Table;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using ProtobufPacket;

//组合交互数据类
public class InteractData
{
    private static int m_curInviterID = -1;  //正在被邀请
    private static int m_curInteractType = -1;
    public static bool m_bFirstEnterScene = true; //第一次进入场景

    public static int m_initCount = 0; //初始化
    public static int m_errorType = -1;

    //接受玩家交互请求
    public static void ReceiveRequest(int inviterID, int interactType)
    {
        // Stored before the table lookup so the dialog callbacks can read the inviter later; these
        // values change even if the lookup fails.
        m_curInviterID = inviterID;
        m_curInteractType = interactType;

        Tab_CharInteract tableData = TableManager.GetCharInteractByID(m_curInteractType, 0);
        if (null == tableData)
        {
            LogModule.ErrorLog("can not find interact type in table:" + interactType);
            return;
        }

        Obj_Char playerEntity = ObjManager.FindObjCharInScene(inviterID);

        // The dialog appears only when the inviter is a player object found in the scene;
        // otherwise no dialog and no reply follow.
        if (null != playerEntity && playerEntity.ObjType == OBJ_TYPE.OBJ_PLAYER)
        {
            MessageBoxController.SetCustomButtonText(StrDictionary.GetDicByID(317), StrDictionary.GetDicByID(316));
            string tipString = StrDictionary.GetClientDictionaryString("#{318}", playerEntity.RoleName, tableData.Name);
            // The last argument sets a count of 10; when it runs out OnCountDownOver is called,
            // which sends no reply.
            MessageBoxController.OpenOKCancelCountDownBox(tipString, StrDictionary.GetDicByID(2), OnClickAccept, OnClickCancel, OnCountDownOver, 10);
        }
    }

    //接受请求
    private static void OnClickAccept()
    {
        CG_REPLY_INTERACT_PAK msg = new CG_REPLY_INTERACT_PAK();
        msg.data.isAgree = true;
        // The reply carries the stored inviter ID, so a newer ReceiveRequest before the click
        // changes who is answered.
        msg.data.inviteeServerID = m_curInviterID;
        msg.SendPacket();
    }

    //拒绝请求
    private static void OnClickCancel()
    {
        CG_REPLY_INTERACT_PAK msg = new CG_REPLY_INTERACT_PAK();
        msg.data.isAgree = false;
        msg.data.inviteeServerID = m_curInviterID;
        msg.SendPacket();
    }

    //倒计时到
    private static void OnCountDownOver()
    {
    }

    /// <summary>
    /// 和npc发起交互
    /// </summary>
    public static void MakeInteractWithNpc(int nServerID, int InteractID)//现在只考虑Npc
    {
        CG_REQUEST_INTERACT_PAK req = new CG_REQUEST_INTERACT_PAK();
        req.data.inviteeServerID = nServerID; //npc
        req.data.interactType = InteractID;
        // objType 2 marks the invitee as an NPC for the server.
        req.data.objType = 2;//npc类型
        req.SendPacket();
    }

    /// <summary>
    /// 发起交互广播
    /// </summary>
    public static void MakeInteract(int leaderID, int memberID, int interactType)
    {
        // There are three roles: the main player as leader, the main player as member, or a
        // bystander. Only the first two show the cancel button and break collecting.
        if (null != ObjManager.MainPlayer && (leaderID == ObjManager.MainPlayer.ServerID))
        {
            //发起交互， 如果对方是玩家， 显示结束按钮 

            Obj_Char target = ObjManager.FindObjCharInScene(memberID);
            if (null != target && target.ObjType == OBJ_TYPE.OBJ_PLAYER)
            {
                InteractController.ShowCancel();
            }

            //如果自己在采集中， 打断
            ObjManager.MainPlayer.BreakCollect();
            MissionManager.MisInteratct_ChouZuiBa(memberID, interactType);
        }
        //被发起交互
        else if (null != ObjManager.MainPlayer && (memberID == ObjManager.MainPlayer.ServerID))
        {
            //被发起交互， 显示结束按钮
            InteractController.ShowCancel();
            //打断进度条
            ObjManager.MainPlayer.BreakCollect();
        }

        // Every receiver, bystanders included, plays the interaction on the leader's object if it
        // is in the scene.
        Obj_Char leaderObj = ObjManager.FindObjCharInScene(leaderID);
        if (null != leaderObj)
        {
            leaderObj.MakeInteract(memberID, interactType);
        }
        m_curInteractType = interactType;
    }
    
    /// <summary>
    /// 取消交互广播
    /// </summary>
    public static void CancelInteract(List<int> memberIDList)
    {
        // Each listed ID has its interaction state reset; when the main player is among them,
        // their interact UI closes too.
        for (int i = 0; i < memberIDList.Count; i++)
        {
            int serverID = memberIDList[i];
            //表演效果
            Obj_Char targetObj = ObjManager.FindObjCharInScene(serverID);
            if (null != targetObj)
            {
                targetObj.ResetInteractState();
            }
            //被取消者为自己，关闭UI界面
            if (null != ObjManager.MainPlayer && serverID == ObjManager.MainPlayer.ServerID)
            {
                UIManager.CloseUI(UIInfo.Interact);

                // The couple UI is closed only when its instance exists.
                if (CoupleBPStart.GetBPInstance() != null)
                {
                    UIManager.CloseUI(UIInfo.CouplePozhenStart);
                }
            }
        }
    }

    /// <summary>
    /// 获取当前交互类型
    /// </summary>
    /// <returns></returns>
    public static int GetCurInteractType()
    {
        return m_curInteractType;
    }

}
