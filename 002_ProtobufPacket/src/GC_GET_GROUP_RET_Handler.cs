/*
 * Turns a group-return packet into a list of Relation entries and hands the list, with the packet
 * id, to the relation controller. Nothing happens when the controller instance is absent.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;

public class GC_GET_GROUP_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GET_GROUP_RET packet)
    {
        // 分组返回包
        if (RelationController.Instance() != null)
        {
            List<Relation> friends = new List<Relation>();
            // The loop makes one Relation per result, in packet order. An empty results list still
            // reaches the controller as an empty list.
            for (int i = 0; i < packet.results.Count; ++i)
            {
                Relation relation = new Relation();
                relation.Guid = packet.results[i].guid;
                relation.Name = packet.results[i].name;
                relation.Profession = packet.results[i].prof;
                relation.Level = packet.results[i].level;
                relation.State = packet.results[i].state;
                relation.Group = packet.results[i].groupId;
                relation.CombatNum = packet.results[i].combat;
                relation.TimeInfo = packet.results[i].TimeInfo;
                relation.VipLevel = packet.results[i].Viplevel;
                // DelfriendTime is fixed at zero here instead of being read from the packet.
                relation.DelfriendTime = 0;
                relation.m_AvatarInfo.PlayerSex = packet.results[i].Playersex;
                friends.Add(relation);
            }
            RelationController.Instance().RespondFriendsInfo(packet.id, friends);
        }
    }
}
