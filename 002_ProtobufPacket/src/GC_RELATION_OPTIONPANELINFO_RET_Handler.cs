/*
 * Builds a Relation from an option-panel info packet. It passes the Relation to the relation
 * controller along with team, guild, option, result and scene position fields. A null packet or a
 * missing controller stops it early.
 */
using System;


public class GC_RELATION_OPTIONPANELINFO_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_RELATION_OPTIONPANELINFO_RET packet)
    {
        if (packet == null)
        {
            return;
        }

        if (RelationController.Instance() != null)
        {
            Relation relation = new Relation();
            relation.Guid = packet.guid;
            relation.Level = packet.Level;
            relation.Name = packet.Name;
            relation.Profession = packet.Prof;
            relation.CombatNum = packet.Combat;
            relation.State = packet.State;
            relation.TimeInfo = packet.TimeInfo;
            // RelationPoint is cast to UInt32 when it is copied into the Relation.
            relation.RelationPoint = (UInt32)packet.RelationPoint;
            relation.PernalSign = packet.TextSign;
            relation.PersonalLHPUrl = packet.LittleHeadPicName;
            relation.MediumPersonalHPUrl = packet.MediumHeadPicName;
            relation.LargePersonalHPUrl = packet.LargeHeadPicName;
            relation.VoiceSignUrl = packet.VoiceSignName;
            relation.FriendBirthday = packet.Birthday;
            relation.FriendSex = packet.Sex;
            relation.FriendLocation = packet.PersonalLocation;
            relation.VipLevel = packet.Viplevel;
            // Unlike the list handlers, this one copies the real DelFriendTime from the packet.
            relation.DelfriendTime = packet.DelFriendTime;
            relation.m_AvatarInfo.PlayerSex =  packet.PlayerSex;
            // IsTeamLeader is an integer flag: any value above zero counts as leader, so 1 gives
            // true and 0 gives false.
            RelationController.Instance().OnReceivedOptionPanelInfo(relation, packet.TeamMemberNum, packet.IsTeamLeader > 0 ? true : false, packet.optiontype, packet.guildguid, packet.returnRet,
                packet.sceneclassid, packet.sceneinstid, packet.posx, packet.posz, packet.height);
        }
    }
}
