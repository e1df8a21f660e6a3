/*
 * Builds a relation record from a blacklist packet by copying each profile field one to one, then
 * adds it to the player's blacklist. Only when that add succeeds does it show a centre notice and
 * tell the relation and chat windows, if they exist, to treat that guid as blacklisted. A null
 * packet or a blacklist that has not been created yet ends the call with no change.
 */
using UnityEngine;

public class GC_ADDBLACKLIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_ADDBLACKLIST packet)
    {
        if (packet == null)
        {
            return;
        }

        if (GameManager.PlayerDataPool.BlackList != null)
        {
            Relation relation = new Relation();

            relation.Guid = packet.guid;
            relation.Name = packet.Name;

            relation.Level = packet.Level;
            relation.Profession = packet.Prof;
            relation.CombatNum = packet.Combat;
            relation.State = packet.State;
            relation.TimeInfo = packet.TimeInfo;

            // RelationPoint arrives as a different numeric type and is cast to uint, so in the
            // default unchecked context an out-of-range value wraps instead of throwing.
            relation.RelationPoint = (uint)packet.RelationPoint;

            relation.PernalSign = packet.TextSign;
            relation.PersonalLHPUrl = packet.LittleHeadPicName;
            relation.MediumPersonalHPUrl = packet.MediumHeadPicName;
            relation.LargePersonalHPUrl = packet.LargeHeadPicName;
            relation.VoiceSignUrl = packet.VoiceSignName;

            relation.FriendBirthday = packet.Birthday; 
            relation.FriendSex = packet.Sex;
            relation.FriendLocation = packet.PersonalLocation;
            relation.VipLevel = packet.Viplevel;
            relation.DelfriendTime = packet.DelFriendTime;         

            // When AddRelation returns false, the notice and both window updates are skipped, so a
            // rejected entry leaves the UI untouched.
            if (GameManager.PlayerDataPool.BlackList.AddRelation(relation))
            {
                Utils.CentreNotice("#{237}");
                if (RelationController.Instance() != null)
                {
                    RelationController.Instance().DealwithBlackListOption(true, relation.Guid);
                }
                if (ChatInfoController.Instance() != null)
                {
                    ChatInfoController.Instance().DealwithBlackOptionInPlayerWindow(true, relation.Guid);
                }
            }
        }
    }
}
