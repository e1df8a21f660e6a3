using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Mission;
using Games.Table;
using Games.Team;
using Games.GlobeDefine;
using Games.Implement;
using Games.SceneObj;
using Games.Rank;
using Games.Relation;
using Games.Login;
using Games.Chat;
using Games.ZHuan;
using Games.Hotkey;
using Games.SceneEffect;
using Games.Char;
using Games.GameObj;
using Games.LogicObj;
using Games.Wings;
using GameProcedure = Games.Implement.GameProcedure;
using Games.MiniMap;
using Games.Guild;
using Games.Role;
using Games.CopyScene;

public class GC_CHATROOM_GIFT_Handler
{    
    public static void ReceivePacket(GC_CHATROOM_GIFT packet)
    {
        // Gift counts for a room the client never entered are dropped.
        if (GameManager.PlayerDataPool.m_ChatRoomInfo == null)
        { 
            return;        
        }
        // The first count belongs to the host and the second to the second host.
        GameManager.PlayerDataPool.m_ChatRoomInfo.m_nGiftCount = packet.hostGiftCount;
        GameManager.PlayerDataPool.m_ChatRoomInfo.m_nFGiftCount = packet.fhostGiftCount;

        if (ChatRoomChatController.Instance() != null)
        { 
            ChatRoomChatController.Instance().UpdateHostGiftCount();        
        }

    }
}
