/*
 * Clears the current chat room record and the sent-gift flag when the player leaves.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Mission;
using Games.Table;
using Games.GlobeDefine;
using Games.Chat;
using Games.LogicObj;

public class GC_CHATROOM_RET_LEAVE_Handler
{        
    public static void ReceivePacket(GC_CHATROOM_RET_LEAVE packet)
    {
        GameManager.PlayerDataPool.m_ChatRoomInfo = null;
        GameManager.PlayerDataPool.m_ChatRoomSentGift = false;
        //聊天室界面是打开状态,关闭之
        if (ChatRoomController.Instance() != null)
        {
            UIManager.CloseUI(UIInfo.ChatRoom);
        }
    }
}
