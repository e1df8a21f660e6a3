using System.Collections.Generic;
using Games.Table;

/// <summary>
/// One spirit matrix (formation) of the player: its slots (spiritsIDs, -1 for an empty slot; the
/// first spiritsCount are open) and the level of each matrix attribute (0-based columns of the
/// SpiritsMatrixAttrLevel row named by the matrix table).
/// </summary>
public class SpiritsMatrix
{
	public int matrixID = -1;
	public int spiritsCount = 0;
	public int[] spiritsIDs = new int[0];
	public List<int> attrLevels = new List<int>();

	/// <summary>
	/// Matrix attributes light up with the lowest level among its spirits, and only while every
	/// open slot holds an owned spirit (SpiritsData.GetMatrixAttrByLevel).
	/// </summary>
	public int GetAttrActiveCount()
	{
		if (spiritsCount <= 0)
		{
			return 0;
		}
		int nMinLevel = int.MaxValue;
		for (int i = 0; i < spiritsCount; ++i)
		{
			SpiritsInfo info;
			if (i >= spiritsIDs.Length || !SpiritsData.spiritsMap.TryGetValue(spiritsIDs[i], out info) || !info.isOwned)
			{
				return 0;
			}
			if (info.orgLevel < nMinLevel)
			{
				nMinLevel = info.orgLevel;
			}
		}
		return SpiritsData.GetMatrixAttrByLevel(nMinLevel);
	}

	// Value of matrix attribute nIndex at its level; 0 when the tables have none.
	public int GetAttrValue(int nIndex)
	{
		Tab_SpiritsMatrix tab = TableManager.GetSpiritsMatrixByID(matrixID, 0);
		if (tab == null || nIndex < 0 || nIndex >= tab.getAttrLevelUpIDCount() || nIndex >= attrLevels.Count)
		{
			return 0;
		}
		return SpiritsData.GetMatrixAttrValue(tab.GetAttrLevelUpIDbyIndex(nIndex), attrLevels[nIndex]);
	}

	// Combat value of the active matrix attributes alone.
	public float GetAttrCombatValue()
	{
		Dictionary<int, int> attrs = new Dictionary<int, int>();
		SpiritsData.AddMatrixAttrs(attrs, matrixID, attrLevels, GetAttrActiveCount());
		return SpiritsData.GetCombatValue(attrs, SpiritsData.GetMainPlayerProfession());
	}
}
