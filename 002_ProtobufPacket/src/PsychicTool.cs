using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;

/// <summary>
/// Psychic slot arithmetic: the slots are numbered across all stages (PsychicStage rows in ID
/// order), each stage holding one slot per SlotClass column that names a class (0 and up).
/// </summary>
public class PsychicTool
{
	// Slots of one stage.
	public static int GetStageSlotCount(Tab_PsychicStage stage)
	{
		int nCount = 0;
		for (int i = 0; i < stage.getSlotClassCount(); ++i)
		{
			if (stage.GetSlotClassbyIndex(i) >= 0)
			{
				nCount++;
			}
		}
		return nCount;
	}

	private static List<int> GetStageIds()
	{
		List<int> ids = new List<int>(TableManager.GetPsychicStage().Keys);
		ids.Sort();
		return ids;
	}

	// Slots of every stage up to and including nStageId; 0 below the first stage.
	public static int GetPsychicTotalSlotCount(int nStageId)
	{
		int nCount = 0;
		foreach (int nId in GetStageIds())
		{
			if (nId > nStageId)
			{
				break;
			}
			nCount += GetStageSlotCount(TableManager.GetPsychicStageByID(nId, 0));
		}
		return nCount;
	}

	// The stage that holds total slot nTotalSlot; -1 past the last stage.
	public static int GetStageIdByTotalSlot(int nTotalSlot)
	{
		if (nTotalSlot < 0)
		{
			return -1;
		}
		int nCount = 0;
		foreach (int nId in GetStageIds())
		{
			nCount += GetStageSlotCount(TableManager.GetPsychicStageByID(nId, 0));
			if (nTotalSlot < nCount)
			{
				return nId;
			}
		}
		return -1;
	}

	// Frame sprite of a psychic's colour, as items show theirs.
	public static string GetPsychicColorStr(int nColor)
	{
		return ItemColorStr.GetColorSprite(nColor);
	}

	// Icon of the class a slot takes.
	public static string GetClassIcon(int nClassId)
	{
		return nClassId >= 0 ? "PsychicClass" + nClassId : string.Empty;
	}
}
