using System.Collections.Generic;
using Games.Table;

/// <summary>
/// Order of the fashion list (fashion ids): fashions made for the player's profession and sex
/// first, then those limited by one of the two, then those for anyone; by id within each.
/// </summary>
public class FashionCompare : IComparer<int>
{
	// 0 for a fashion limited by profession and sex, 1 by one of them, 2 by neither.
	private static int GetLimitRank(int nFashionId)
	{
		Tab_FashionData data = TableManager.GetFashionDataByID(nFashionId, 0);
		if (data == null)
		{
			return 3;
		}
		int nRank = 0;
		if (data.ProfessionReq == -1)
		{
			nRank++;
		}
		if (data.SexReq == -1)
		{
			nRank++;
		}
		return nRank;
	}

	public int Compare(int a, int b)
	{
		int nCmp = GetLimitRank(a).CompareTo(GetLimitRank(b));
		return nCmp != 0 ? nCmp : a.CompareTo(b);
	}
}
