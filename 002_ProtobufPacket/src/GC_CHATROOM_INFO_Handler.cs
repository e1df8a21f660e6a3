/*
 * Rebuilds the client's record of the current chat room from a full server snapshot. Public and
 * private rooms reuse or create the ChatRoomInfo in PlayerDataPool and reset it before filling.
 * Any other room type sets it to null, so only those two types are kept. Members arrive as
 * parallel lists, and their positions decide host, second host and viewers. The view panel then
 * refreshes, and a non-host entering a different room is moved into it.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Mission;
using Games.Table;
using Games.GlobeDefine;
using Games.Chat;
using Games.LogicObj;


public class GC_CHATROOM_INFO_Handler
{        
    public static void ReceivePacket(GC_CHATROOM_INFO packet)
    {        
        // A roomId of -1 or lower stops the handler before any state changes.
        if (packet.roomId <= -1)
        {
            return;        
        }
        bool bEnter = false;
        // Decided before the info is replaced. It is true when no room was held or the id differs;
        // for example, held room 7 and packet room 9 gives true.
        if (GameManager.PlayerDataPool.m_ChatRoomInfo == null || GameManager.PlayerDataPool.m_ChatRoomInfo.m_nRoomID != packet.roomId)
        {
            bEnter = true;        
        }

        if (packet.roomtype == (int)Games.GlobeDefine.GloableDefine.ChatRoomType.PublicType
            || packet.roomtype == (int)Games.GlobeDefine.GloableDefine.ChatRoomType.PrivateType)
        {
            if (GameManager.PlayerDataPool.m_ChatRoomInfo == null)
            {
                GameManager.PlayerDataPool.m_ChatRoomInfo = new ChatRoomInfo();
            }
            else
            {
                // The object is reused, so old data is reset first; the member loop below only
                // appends to m_ViewerList.
                GameManager.PlayerDataPool.m_ChatRoomInfo.CleanUp();
            }
        }
        else
        {
            //其他类型的聊天室不做处理
            GameManager.PlayerDataPool.m_ChatRoomInfo = null;        
        }

        ChatRoomInfo info = GameManager.PlayerDataPool.m_ChatRoomInfo;
        if (info != null)
        {
            info.m_nRoomID = packet.roomId;
            info.m_nRoomType = packet.roomtype;
            info.m_szRoomName = packet.roomname;
            info.m_nGiftCount = packet.mHostGiftCount;
            info.m_nFGiftCount = packet.fHostGiftCount;
            GameManager.PlayerDataPool.m_ChatRoomSentGift = packet.sentGift >= 1;

            // The guid list sets the member count. Every other list is read only when it reaches
            // index i, so a shorter list leaves that field at its default instead of throwing.
            for (int i = 0; i < packet.guid.Count; ++i)
            {
                ChatRoomMember member = new ChatRoomMember();
                member.m_Guid = packet.guid[i];
                if (packet.name.Count > i)
                {
                    member.m_szName = packet.name[i];
                }
                if (packet.level.Count > i)
                {
                    member.m_nLevel = packet.level[i];
                }
                if (packet.prof.Count > i)
                {
                    member.m_nProfession = packet.prof[i];
                }
                if (packet.sex.Count > i)
                {
                    member.m_nSex = packet.sex[i];
                }
                if (packet.combat.Count > i)
                {
                    member.m_nCombat = packet.combat[i];
                }
                if (packet.giftCount.Count > i)
                {
                    member.m_nSentGiftCount = packet.giftCount[i];
                }

                if (packet.headId.Count > i)
                    member.m_nHeadID = packet.headId[i];

                if (packet.faceId.Count > i)
                    member.m_nFaceID = packet.faceId[i];

                if (packet.teamid.Count > i)
                { 
                    member.m_nTeamId = packet.teamid[i];                    
                }

                // Position decides the role. The Host index becomes m_Host, the FHost index
                // becomes m_fHost for public and private rooms, and every other index is added as
                // a viewer.
                if (i == (int)GloableDefine.ChatRoomIndex.Host)
                {
                    info.m_Host = member;
                }
                else if (i == (int)GloableDefine.ChatRoomIndex.FHost 
                    && (packet.roomtype == (int)Games.GlobeDefine.GloableDefine.ChatRoomType.PublicType 
                    || packet.roomtype == (int)Games.GlobeDefine.GloableDefine.ChatRoomType.PrivateType) )
                {
                    info.m_fHost = member;
                }
                else
                {
                    info.m_ViewerList.Add(member);
                }
            }
        }

        if (ChatRoomViewController.Instance() != null)
        {
            ChatRoomViewController.Instance().UpdateChatRoomMemberData();
        }

        // EnterCurChatRoom runs only for a non-host whose room changed (bEnter), so repeated
        // snapshots of the same room do not re-enter it.
        if (ObjManager.MainPlayer != null
            && GameManager.PlayerDataPool.IsChatRoomHost() == false
            && bEnter)
        {
            ObjManager.MainPlayer.EnterCurChatRoom();        
        }

    }
}
