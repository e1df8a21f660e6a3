/*
 * Updates the host and second-host gift counts of the current chat room, then refreshes the chat
 * panel's count. With no current room, the packet is dropped because there is nothing to write
 * into.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Mission;
using Games.Table;
using Games.GlobeDefine;
using Games.Chat;
using Games.LogicObj;

public class GC_CHATROOM_GIFT_Handler
{    
    public static void ReceivePacket(GC_CHATROOM_GIFT packet)
    {
        if (GameManager.PlayerDataPool.m_ChatRoomInfo == null)
        { 
            return;        
        }
        GameManager.PlayerDataPool.m_ChatRoomInfo.m_nGiftCount = packet.hostGiftCount;
        GameManager.PlayerDataPool.m_ChatRoomInfo.m_nFGiftCount = packet.fhostGiftCount;

        if (ChatRoomChatController.Instance() != null)
        { 
            ChatRoomChatController.Instance().UpdateHostGiftCount();        
        }

    }
}
