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
using Games.Guild;
using Games.Role;
using Games.CopyScene;
using Games.MiniMap;


public class GC_CHATROOM_GIFTSTATE_Handler
{    
    public static void ReceivePacket(GC_CHATROOM_GIFTSTATE packet)
    {
        // Any count of 1 or more means a gift has already been sent. 0 means none.
        GameManager.PlayerDataPool.m_ChatRoomSentGift = packet.sentGift >= 1;

        if (ChatRoomGiftController.Instance() != null)
        {
            ChatRoomGiftController.Instance().UpdateGiftInfo();
        }
    }
}
