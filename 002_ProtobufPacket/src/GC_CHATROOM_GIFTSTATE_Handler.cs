/*
 * Records whether the player has sent a chat-room gift, treating any sentGift of 1 or more as
 * true. The gift panel is then refreshed if it is open.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Mission;
using Games.Table;
using Games.GlobeDefine;
using Games.Chat;
using Games.LogicObj;


public class GC_CHATROOM_GIFTSTATE_Handler
{    
    public static void ReceivePacket(GC_CHATROOM_GIFTSTATE packet)
    {
        GameManager.PlayerDataPool.m_ChatRoomSentGift = packet.sentGift >= 1;

        if (ChatRoomGiftController.Instance() != null)
        {
            ChatRoomGiftController.Instance().UpdateGiftInfo();
        }
    }
}
