using System.Collections.Generic;
using ProtobufPacket;

/// <summary>
/// The power check (力量检视): the server's score of each power source of the player (base
/// attributes, equipment, skills, ...), kept here and shown in the check-power window.
/// </summary>
public class BePowerData
{
	// Power sources as the server numbers them (1..7 are shown).
	public enum BePowerType
	{
		BPTDEFINE_INVALID = 0,
		BPTDEFINE_PLAYERBASE = 1,
		BPTDEFINE_EQUIP = 2,
		BPTDEFINE_SKILL = 3,
		BPTDEFINE_FELLOW = 4,
		BPTDEFINE_TALISMAN = 5,
		BPTDEFINE_SPIRITS = 6,
		BPTDEFINE_TALENT = 7,
	}

	public class BePowerItem
	{
		public BePowerType type;
		public int score;
		public int level;
	}

	public static List<BePowerItem> PowerList = new List<BePowerItem>();

	public static void ShowBePowerWithData(GC_POWERUP_LIST packet)
	{
		PowerList.Clear();
		for (int i = 0; i < packet.type.Count; ++i)
		{
			BePowerItem item = new BePowerItem();
			item.type = (BePowerType)packet.type[i];
			item.score = i < packet.score.Count ? packet.score[i] : 0;
			item.level = i < packet.level.Count ? packet.level[i] : 0;
			PowerList.Add(item);
		}
		UIManager.ShowUI(UIInfo.CheckPowerRoot);
	}

	// Score of one source; 0 when the server sent none.
	public static int GetScore(BePowerType type)
	{
		foreach (BePowerItem item in PowerList)
		{
			if (item.type == type)
			{
				return item.score;
			}
		}
		return 0;
	}
}
