/*
 * Rebuilds the main player's skill slots from the packet. Every slot is cleaned first. Each listed
 * slot index then receives the matching entries of the parallel id, cooldown, add-point and layer
 * lists. Skill UIs are refreshed afterwards, and a level-up flag of 1 primes the power-up
 * reminder.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYN_SKILLINFO_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYN_SKILLINFO packet)
	{
		if(packet!=null && GameManager.PlayerDataPool!=null)
		{
			for(int i=0; i<GameManager.PlayerDataPool.MainPlayerSkillList.Length; ++i)
			{
                GameManager.PlayerDataPool.MainPlayerSkillList[i].CleanUp();
			}

			//认为下发过来不是重复的技能位
			for(int i=0; i<packet.skillindex.Count; ++i)
			{
				// Position i of skillindex pairs with position i of every other list. For example,
				// index 3 at position 0 puts skillid[0] and CDTime[0] into slot 3. Indices outside
				// the slot array are skipped, and their slot stays cleaned.
				int skill_index = packet.skillindex[i];
				if(skill_index>=0 && skill_index<GameManager.PlayerDataPool.MainPlayerSkillList.Length)
				{
					GameManager.PlayerDataPool.MainPlayerSkillList[skill_index].SkillExId = packet.skillid[i];
                    GameManager.PlayerDataPool.MainPlayerSkillList[skill_index].CDTime = packet.CDTime[i];
                    GameManager.PlayerDataPool.MainPlayerSkillList[skill_index].SkillAddPoint = packet.skillAddPoint[i];
                    GameManager.PlayerDataPool.MainPlayerSkillList[skill_index].SkillLayer = packet.skillLayer[i];
				}
			}

            if (null != UIControllerBase<SkillInfoLogic>.Instance())
            {
				UIControllerBase<SkillInfoLogic>.Instance().UpdateLeftViewInfo();

                //技能升级特效和音效
				if (packet.has_isSkillLevelUp && packet.isSkillLevelUp == 1)
				{
					// The level-up sound plays only when the skill info panel exists.
					GameManager.SoundManager.PlaySoundEffect(29, 1f, null); 
				}
            }

            if (null != UIControllerBase<SetBarInfoLogic>.Instance())
            {
                UIControllerBase<SetBarInfoLogic>.Instance().UpdateLeftView();
            }

            if (packet.has_isSkillLevelUp && packet.isSkillLevelUp == 1)
            {
                // The current combat value is saved as the old value before the reminder flag is
                // raised.
                PowerUpLogic.s_mOldCombatValue = GameManager.PlayerDataPool.CombatValue;
                PowerUpLogic.s_bShowRemind = true;
            }
		}
	}
}
