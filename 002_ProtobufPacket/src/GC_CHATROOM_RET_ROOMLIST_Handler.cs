/*
 * Replaces the client's chat room list with the server's list, rebuilt from parallel per-field
 * lists indexed alongside roomId. The chat room button and the list panel are then refreshed. An
 * empty list also closes the chat room and invitation windows.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using System;
using Games.Mission;
using Games.Table;
using Games.GlobeDefine;
using Games.Chat;
using Games.LogicObj;


public class GC_CHATROOM_RET_ROOMLIST_Handler
{    
    public static void ReceivePacket(GC_CHATROOM_RET_ROOMLIST packet)
    {
        // Cleared first so that the list mirrors this packet exactly; rooms missing from it
        // disappear.
        GameManager.PlayerDataPool.ChatRoomList.Clear();

        // roomId sets the count. Every other field is set only when its list reaches index i. For
        // example, with 3 ids and 2 names, the third room keeps its default name.
        for (int i = 0; i < packet.roomId.Count; ++i)
        {
            ChatRoom roomInfo = new ChatRoom();
            roomInfo.m_nRoomID = packet.roomId[i];
            if (packet.roomtype.Count > i)
                roomInfo.m_nRoomType = packet.roomtype[i];
            if (packet.roomname.Count > i)
                roomInfo.m_szRoomName = packet.roomname[i];
            if (packet.roomviewernum.Count > i)
                roomInfo.m_nMemberNum = packet.roomviewernum[i];
            if (packet.roomCD.Count > i)
                roomInfo.m_nRoomCD = packet.roomCD[i];
            if (packet.hostname.Count > i)
                roomInfo.m_hostName = packet.hostname[i];
            if (packet.hostname2.Count > i)
                roomInfo.m_fhostName = packet.hostname2[i];

            GameManager.PlayerDataPool.ChatRoomList.Add(roomInfo);
        }

        if (FunctionButtonController.Instance() != null)
        {
            FunctionButtonController.Instance().UpdateChatRoomButton();
        }

        if (ChatRoomListController.Instance() != null)
        {
            ChatRoomListController.Instance().UpdateChatRoomListData();
        }

        // Checked after both refreshes, so the button and list panel already show the empty state
        // before the windows close.
        if (GameManager.PlayerDataPool.ChatRoomList.Count <= 0)
        {
            // 为了同步其他客户端关闭房间后所有聊天室的状态
            if (ChatRoomController.Instance() != null)
            {
                UIManager.CloseUI(UIInfo.ChatRoom);
            }
            if (ChatRoomInviteController.Instance() != null)
            {
                UIManager.CloseUI(UIInfo.InviteChatRoomMessage);
            }
        }
    }
}
