using Games.GlobeDefine;

/// <summary>
/// One auto skill combo of the main player: its name, icon and the skills (SkillEx ids, 0 or
/// below for an empty slot) used in turn when the combo runs.
/// </summary>
public class AutoSkillInfo
{
	public string AutoSkillName = string.Empty;
	public int IconIndex = 0;
	public int[] SkillIdInfo = new int[(int)AUTOSKILLDEFINE.MAXSKILLIDNUM];

	public static string GetIconNameByIndex(int nIndex)
	{
		return "AutoSkill" + nIndex;
	}

	/// <summary>
	/// The combo's next skill after slot nCurIndex (-1 to start): its SkillEx id, with its slot in
	/// nNextIndex; -1 for both once the combo is done.
	/// </summary>
	public int FindNexSkillId(int nCurIndex, out int nNextIndex)
	{
		for (int i = nCurIndex + 1; i < SkillIdInfo.Length; ++i)
		{
			if (i >= 0 && SkillIdInfo[i] > 0)
			{
				nNextIndex = i;
				return SkillIdInfo[i];
			}
		}
		nNextIndex = -1;
		return -1;
	}
}
