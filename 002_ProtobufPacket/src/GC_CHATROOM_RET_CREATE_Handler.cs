/*
 * Reacts to a chat-room creation result. Only a Success result while the player is the room host
 * has an effect. It opens the chat room UI, or switches it to the ChatZone tab if it is already
 * open. Other results are ignored.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Mission;
using Games.Table;
using Games.GlobeDefine;
using Games.Chat;
using Games.LogicObj;

public class GC_CHATROOM_RET_CREATE_Handler
{    
    public static void ReceivePacket(GC_CHATROOM_RET_CREATE packet)
    {
        if (packet.result == (int)ChatRoomInfo.CHATROOM_RET_TYPE.Success
            && GameManager.PlayerDataPool.IsChatRoomHost() == true)
        {
            if (ChatRoomController.Instance() == null)
            {
                UIManager.ShowUI(UIInfo.ChatRoom);
            }
            else
            {
                ChatRoomController.Instance().ChangeTab("ChatZone");
            }
        }
    }
}
