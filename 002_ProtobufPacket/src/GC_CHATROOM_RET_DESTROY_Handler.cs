/*
 * Clears the player's current chat room and sent-gift flag, and drops the destroyed room from
 * ChatRoomList by roomId. The chat room UI is then closed if it is open.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using System.Collections.Generic;
using Games.Mission;
using Games.Table;
using Games.GlobeDefine;
using Games.Chat;
using Games.LogicObj;

public class GC_CHATROOM_RET_DESTROY_Handler
{    
    public static void ReceivePacket(GC_CHATROOM_RET_DESTROY packet)
    {
        // Cleared even when roomId is not the room the player was in.
        GameManager.PlayerDataPool.m_ChatRoomInfo = null;
        GameManager.PlayerDataPool.m_ChatRoomSentGift = false;
        foreach (var iter in GameManager.PlayerDataPool.ChatRoomList)
        {
            if (iter != null
                && iter.m_nRoomID == packet.roomId)
            {
                GameManager.PlayerDataPool.ChatRoomList.Remove(iter);
                // Leaving the loop right after Remove avoids enumerating a collection that has
                // just been modified. Only the first matching room is removed.
                break;
            }
        }

        if (ChatRoomController.Instance() != null)
        {
            UIManager.CloseUI(UIInfo.ChatRoom);
        }
    }
}
