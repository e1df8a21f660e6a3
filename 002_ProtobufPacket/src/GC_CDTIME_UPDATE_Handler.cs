/*
 * Applies a cooldown update from the server. A packet flagged as a fabao skill request sets the
 * fabao skill bar cooldown directly. Otherwise the CDTimeId must exist in the cooldown table. It
 * is then matched against the fabao skill and every skill in the main player's skill list, so one
 * cooldown group can update several skills at once.
 */
using Games.Table;
using UnityEngine;
using Games.LogicObj;

public class GC_CDTIME_UPDATE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_CDTIME_UPDATE packet)
    {
        if (packet.has_isAskForFaBaoSkill && packet.isAskForFaBaoSkill)
        {
            // Converts milliseconds to seconds; for example, 2500 becomes 2.5f. Skill list entries
            // below keep the raw millisecond value.
            SkillBarCD.CurFaBaoSkillCDTime = ((float)packet.CDTime) / 1000.0f;
        }
        else
        {
            Tab_CoolDownTimeInfo cdInfo = TableManager.GetCoolDownTimeInfoByID(packet.CDTimeId, 0);
            // An unknown CDTimeId ends processing, so no skill is touched.
            if (cdInfo != null)
            {
                if (ObjManager.MainPlayer != null)
                {
                    // process fabao skill
                    int faBaoSkillExId = ObjManager.MainPlayer.GetFaBaoSkillExId();
                    Tab_SkillEx skillEx = TableManager.GetSkillExByID(faBaoSkillExId, 0);
                    if (skillEx != null)
                    {
                        if (skillEx.CDTimeId == packet.CDTimeId)
                        {
                            SkillBarCD.CurFaBaoSkillCDTime = ((float)packet.CDTime) / 1000.0f;
                        }
                    }
                    // Process main character's skill
                    for (int i = 0; i < ObjManager.MainPlayer.MainPlayerSkillList.Length; ++i)
                    {
                        // Each skill is matched through its SkillEx entry, because the list holds
                        // ids and not cooldown groups.
                        int exId = ObjManager.MainPlayer.MainPlayerSkillList[i].SkillExId;
                        Tab_SkillEx skill = TableManager.GetSkillExByID(exId, 0);
                        if (skill != null)
                        {
                            if (skill.CDTimeId == packet.CDTimeId)
                            {
                                ObjManager.MainPlayer.MainPlayerSkillList[i].CDTime = packet.CDTime;
                            }
                        }
                    }
                }
            }
        }
    }
}
