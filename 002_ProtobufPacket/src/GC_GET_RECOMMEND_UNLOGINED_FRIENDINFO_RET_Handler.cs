/*
 * Builds a Relation array from a recommended-offline-friends packet and passes it, with the packet
 * id, to the relation controller's ReopenRelationType. The array is sized to the friend list, so
 * positions stay aligned with the packet.
 */
using System;
using Games.GlobeDefine;

public class GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GET_RECOMMEND_UNLOGINED_FRIENDINFO_RET packet)
    {
        if (RelationController.Instance() != null)
        {
            // The array length equals friendslist.Count. An entry that is not a FriendInfo leaves
            // its slot null, so the receiver can get null elements.
            Relation[] relations = new Relation[packet.friendslist.Count];

            for (int i = 0; i < packet.friendslist.Count; i++ )
            {
                ProtobufPacket.FriendInfo currentFriendInfo = packet.friendslist[i] as ProtobufPacket.FriendInfo;
                if (currentFriendInfo != null)
                {
                    Relation relation = new Relation();
                    relation.Guid = currentFriendInfo.guid;
                    relation.Name = currentFriendInfo.name;
                    relation.Profession = currentFriendInfo.prof;
                    relation.Level = currentFriendInfo.level;
                    relation.CombatNum = currentFriendInfo.combat;
                    relation.TimeInfo = currentFriendInfo.TimeInfo;
                    relation.VipLevel = currentFriendInfo.Viplevel;
                    // DelfriendTime is set to zero. State and Group are not filled, so they keep
                    // whatever the Relation constructor gives them.
                    relation.DelfriendTime = 0;
                    relation.m_AvatarInfo.PlayerSex = currentFriendInfo.Playersex;
                    relations[i] = relation;
                }
            }
            RelationController.Instance().ReopenRelationType(packet.id, relations);
        }
    }
}
