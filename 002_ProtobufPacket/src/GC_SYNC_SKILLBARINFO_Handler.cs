/*
 * Rebuilds the ten-slot skill bar from the packet, then refreshes the skill-bar and bar-setup UIs.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_SKILLBARINFO_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_SKILLBARINFO packet)
	{
		// Every slot is reset to -1 first. A packet with 3 entries fills slots 0 to 2 and leaves
		// slots 3 to 9 at -1.
		for (int i = 0; i < 10; ++i)
		{
			GameManager.PlayerDataPool.SkillBarList[i] = -1;
		}

		for ( int i = 0; i < packet.barInfo.Count; ++i )
		{
			// Entries past index 9 are ignored.
			if ( i>=0 && i<10 && GameManager.PlayerDataPool != null )
			{
				GameManager.PlayerDataPool.SkillBarList[i] = packet.barInfo[i];
			}
		}

        if (null != SkillBarController.Instance())
            SkillBarController.Instance().UpdateSkillBtListInfo();
        
        if(null != UIControllerBase<SetBarInfoLogic>.Instance())
            UIControllerBase<SetBarInfoLogic>.Instance().UpdateRightView();

	}
}
