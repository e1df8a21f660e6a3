/*
 * Paged picker listing owned spirits for filling a matrix slot. onOnEnable rebuilds the ID list
 * from the spirits table, ordered by ShowIndex. The other overrides give SpiritsIconBaseWindow the
 * item count, a page size of 6 and the filling of each page. Clicking an icon passes the ID to
 * SpiritsMatrixWindow.SelectSpirits, which may send the change and then closes this window.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;

public class SpiritsSelectWindow : SpiritsIconBaseWindow {

	public SpiritsMatrixWindow spiritsMatrixWindow;

	private SpiritsSelectIconItem[] m_iconItems;
	private List<int> m_spiritsIDList = new List<int>();
	
	private void Awake()
	{
		// Caches the item component of each icon in the same order as spiritsIcons, so onShowPage
		// can index both arrays alike.
		m_iconItems = new SpiritsSelectIconItem[spiritsIcons.Length];
		for(int i = 0; i<spiritsIcons.Length; ++i)
		{
			m_iconItems[i] = spiritsIcons[i].GetComponent<SpiritsSelectIconItem>();
		}
	}

	public override void onOnEnable()
	{
		// The SortedDictionary keyed by ShowIndex orders the list ascending. Two owned spirits
		// with the same ShowIndex would make Add throw.
		SortedDictionary<int, int> spiritsIDDic = new SortedDictionary<int, int>();

		foreach(KeyValuePair<int, List<Tab_Spirits> > pair in TableManager.GetSpirits())
		{
			// Only the first record in each table group is used.
			int spiritsID = pair.Value[0].Id;
			
			if(SpiritsData.spiritsMap.ContainsKey(spiritsID))
			{
				SpiritsInfo info = SpiritsData.spiritsMap[spiritsID];
				if(SpiritsData.spiritsMap[spiritsID].isOwned)
				{
					spiritsIDDic.Add(pair.Value[0].ShowIndex, spiritsID);
				}
			}
		}
		
		m_spiritsIDList.Clear();
		foreach(int index in spiritsIDDic.Values)
		{
			m_spiritsIDList.Add(index);
		}
	}

	public override int getItemCount()
	{
		return m_spiritsIDList.Count;
	}

	public override int getPageMax()
	{
		return 6;
	}

	public override void onIconClick(int spiritsID)
	{
		spiritsMatrixWindow.SelectSpirits(spiritsID);
	}

	public override void onShowPage(int startIndex, int endIndex)
	{
		for(int i = 0; i<m_iconItems.Length; ++i)
		{
			// Slot i shows entry startIndex+i. Slots past endIndex or past the end of the list are
			// skipped and keep their old content.
			if(i + startIndex < 0 || i + startIndex >= endIndex || i + startIndex >= m_spiritsIDList.Count)
				continue;

			m_iconItems[i].SetSpiritsData(m_spiritsIDList[i + startIndex]);
		}
	}

	public void OnClickClose()
	{
		spiritsMatrixWindow.CloseSelectWindow();
	}
}
