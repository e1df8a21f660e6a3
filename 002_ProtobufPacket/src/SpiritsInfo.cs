using System.Collections.Generic;
using Games.Table;

/// <summary>
/// One spirit the player knows: owned (orgLevel 1 and up) or only collecting fragments (level 0),
/// the matrix it stands in (-1 for none) and its trained attributes and bonds.
/// </summary>
public class SpiritsInfo
{
	public int id = -1;
	public bool isOwned = false;
	public int orgLevel = 0;
	public int fragmentCount = 0;
	public int matrixID = -1;
	public List<SpiritsTrainAttr> additionAttrList = new List<SpiritsTrainAttr>();
	public List<SpiritsTrainLove> additionLoveList = new List<SpiritsTrainLove>();

	/// <summary>
	/// Fragments needed for the next step: the gather cost while not owned, else the cost of the
	/// current level (column level-1). 0 once the level is past the table (the top level).
	/// </summary>
	public int GetFragmentCost()
	{
		Tab_SpiritsFragmentCost cost = TableManager.GetSpiritsFragmentCostByID(id, 0);
		if (cost == null)
		{
			return 0;
		}
		if (!isOwned)
		{
			return cost.GatherFragCost;
		}
		if (orgLevel >= 1 && orgLevel <= cost.getLevelFragCostCount())
		{
			return cost.GetLevelFragCostbyIndex(orgLevel - 1);
		}
		return 0;
	}

	// Essence needed for the next step, read like GetFragmentCost.
	public int GetStuffCost()
	{
		Tab_SpiritsFragmentCost cost = TableManager.GetSpiritsFragmentCostByID(id, 0);
		if (cost == null)
		{
			return 0;
		}
		if (!isOwned)
		{
			return cost.GatherStuffCost;
		}
		if (orgLevel >= 1 && orgLevel <= cost.getLevelStuffCostCount())
		{
			return cost.GetLevelStuffCostbyIndex(orgLevel - 1);
		}
		return 0;
	}

	// True at the top level, where the table has no cost column for the current level.
	public bool IsMaxLevel()
	{
		Tab_SpiritsFragmentCost cost = TableManager.GetSpiritsFragmentCostByID(id, 0);
		return isOwned && (cost == null || orgLevel > cost.getLevelFragCostCount() || orgLevel > cost.getLevelStuffCostCount());
	}

	/// <summary>
	/// The next step (gathering an unowned spirit or raising an owned one) is paid for: enough
	/// fragments of this spirit and enough shared essence.
	/// </summary>
	public bool IsCanLevelup()
	{
		if (IsMaxLevel() || TableManager.GetSpiritsFragmentCostByID(id, 0) == null)
		{
			return false;
		}
		return fragmentCount >= GetFragmentCost() && SpiritsData.stuff >= GetStuffCost();
	}

	public bool IsCanGather()
	{
		return !isOwned && IsCanLevelup();
	}

	/// <summary>
	/// The spirits this one has a bond with: the table's affection conditions and the targets of
	/// its trained bonds.
	/// </summary>
	public List<int> GetLoveTargets()
	{
		List<int> targets = new List<int>();
		Tab_Spirits tab = TableManager.GetSpiritsByID(id, 0);
		if (tab != null)
		{
			for (int i = 0; i < tab.getAffectionConditonValueCount(); ++i)
			{
				int nTarget = tab.GetAffectionConditonValuebyIndex(i);
				if (nTarget >= 0)
				{
					targets.Add(nTarget);
				}
			}
		}
		foreach (SpiritsTrainLove love in additionLoveList)
		{
			Tab_SpiritsTrainLove tabLove = TableManager.GetSpiritsTrainLoveByID(love.loveID, 0);
			if (tabLove != null && tabLove.TargetSpirits >= 0)
			{
				targets.Add(tabLove.TargetSpirits);
			}
		}
		return targets;
	}

	// A bond is active while both spirits stand in the same matrix.
	public bool CheckTargetLoveActive(int targetID)
	{
		if (matrixID < 0 || !GetLoveTargets().Contains(targetID))
		{
			return false;
		}
		SpiritsInfo target;
		return SpiritsData.spiritsMap.TryGetValue(targetID, out target) && target.matrixID == matrixID;
	}

	public bool CheckLoveActive()
	{
		foreach (int nTarget in GetLoveTargets())
		{
			if (CheckTargetLoveActive(nTarget))
			{
				return true;
			}
		}
		return false;
	}
}
