/*
 * Copies life-skill state from the server into the player data pool. Only the optional fields
 * present in the packet overwrite stored values, and the make and mastery lists are copied slot by
 * slot up to fixed caps. The TianGong UI is refreshed last, so it reads the updated pool.
 */
using Games.GlobeDefine;
using UnityEngine;
public class GC_SYNC_LIVESKILL_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_SYNC_LIVESKILL_INFO packet)
    {
        if (GameManager.PlayerDataPool != null)
        {
            if (packet.has_buystaminatimes)
            {
                GameManager.PlayerDataPool.BuyStaminaTimes = packet.buystaminatimes;
            }
            // Collect, hunt and fishing skills share the CollectSkills array, indexed by
            // LIVESKILL_TYPE. An absent field keeps that skill's previous level and exp.
            if (packet.has_collectskill)
            {
                GameManager.PlayerDataPool.CollectSkills[(int)LIVESKILL_TYPE.LIVESKILL_COLLECT].mLevel = packet.collectskill.level;
                GameManager.PlayerDataPool.CollectSkills[(int)LIVESKILL_TYPE.LIVESKILL_COLLECT].mExp = packet.collectskill.exp;
            }
            if (packet.has_huntskill)
            {
                GameManager.PlayerDataPool.CollectSkills[(int)LIVESKILL_TYPE.LIVESKILL_HUNT].mLevel = packet.huntskill.level;
                GameManager.PlayerDataPool.CollectSkills[(int)LIVESKILL_TYPE.LIVESKILL_HUNT].mExp = packet.huntskill.exp;
            }
            if (packet.has_fishskill)
            {
                GameManager.PlayerDataPool.CollectSkills[(int)LIVESKILL_TYPE.LIVESKILL_FISHING].mLevel = packet.fishskill.level;
                GameManager.PlayerDataPool.CollectSkills[(int)LIVESKILL_TYPE.LIVESKILL_FISHING].mExp = packet.fishskill.exp;
            }
            // At most 4 make-skill slots are written. With 2 entries only slots 0 and 1 change,
            // and the later slots keep their old values.
            for(int i = 0; i < packet.makeskill.Count  && i < 4; i++)
            {
                GameManager.PlayerDataPool.MakeSkills[i] = packet.makeskill[i];
            }
            // Only the first mastery entry is copied.
            for (int i = 0; i < packet.masterymake.Count && i < 1; i++)
            {
                GameManager.PlayerDataPool.MasterySkills[i] = packet.masterymake[i];
            }

            if (TianGongController.Instance() != null)
            {
                TianGongController.Instance().UpdateInterfaceInfo();
            }
        }
    }
}
