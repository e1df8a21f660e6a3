/*
 * Shows the chat-room invitation prompt. The packet is kept in ChatRoomInviteController.m_Packet
 * before the UI opens. Nothing happens without a main player, or when the player's GUID equals
 * groomGuid or bridgeGuid.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Mission;
using Games.Table;
using Games.GlobeDefine;
using Games.Chat;
using Games.LogicObj;

public class GC_CHATROOM_INVIT_Handler
{        
    public static void ReceivePacket(GC_CHATROOM_INVIT packet)
    {        
        Obj_MainPlayer player = ObjManager.MainPlayer;
        if (player == null)
        {
            return;        
        }

        //自己是创建者或者竞拍者,就不处理了
        if (player.GUID == packet.groomGuid 
            || player.GUID == packet.bridgeGuid)
        {
            return;        
        }

        ChatRoomInviteController.m_Packet = packet;
        UIManager.ShowUI(UIInfo.InviteChatRoomMessage);
    }
}
