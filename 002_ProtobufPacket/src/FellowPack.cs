using System.Collections.Generic;

/// <summary>
/// The player's fellows (灵兽): a fixed row of slots, of which ContainerSize are unlocked; the
/// server updates each slot in place (GC_UPDATE_FELLOW), an empty slot holds an invalid Fellow.
/// </summary>
public class FellowPack
{
	public const int MAX_SIZE = 20;

	private Fellow[] m_Fellows = new Fellow[MAX_SIZE];
	// No message carries the unlocked count, so every slot the server can fill is looked at.
	private int m_nContainerSize = MAX_SIZE;

	public FellowPack()
	{
		for (int i = 0; i < MAX_SIZE; ++i)
		{
			m_Fellows[i] = new Fellow();
		}
	}

	// Unlocked slots, at most MAX_SIZE.
	public int ContainerSize
	{
		get { return m_nContainerSize; }
		set { m_nContainerSize = value < 0 ? 0 : (value > MAX_SIZE ? MAX_SIZE : value); }
	}

	// The fellow in a slot, null outside the row.
	public Fellow GetFellow(int nIndex)
	{
		if (nIndex < 0 || nIndex >= MAX_SIZE)
		{
			return null;
		}
		return m_Fellows[nIndex];
	}

	public Fellow GetFellowByGuid(ulong guid)
	{
		foreach (Fellow fellow in m_Fellows)
		{
			if (fellow.IsValid() && fellow.Guid == guid)
			{
				return fellow;
			}
		}
		return null;
	}

	public int GetFellowCount()
	{
		int nCount = 0;
		foreach (Fellow fellow in m_Fellows)
		{
			if (fellow.IsValid())
			{
				nCount++;
			}
		}
		return nCount;
	}

	/// <summary>
	/// Every fellow, the called one first, then by combat value, level and slot, high first.
	/// </summary>
	public List<Fellow> GetSortList()
	{
		List<Fellow> list = new List<Fellow>();
		foreach (Fellow fellow in m_Fellows)
		{
			if (fellow.IsValid())
			{
				list.Add(fellow);
			}
		}
		List<Fellow> byIndex = new List<Fellow>(list);
		list.Sort((a, b) =>
		{
			if (a.Called != b.Called)
			{
				return a.Called ? -1 : 1;
			}
			int nCmp = b.GetCombatValue().CompareTo(a.GetCombatValue());
			if (nCmp == 0)
			{
				nCmp = b.Level.CompareTo(a.Level);
			}
			return nCmp != 0 ? nCmp : byIndex.IndexOf(a).CompareTo(byIndex.IndexOf(b));
		});
		return list;
	}

	// Fellows whose closeness (kiss) level can still rise.
	public int GetUnFullKissFellowCount()
	{
		int nCount = 0;
		foreach (Fellow fellow in m_Fellows)
		{
			if (fellow.IsValid() && fellow.GetCloseLevel() < fellow.GetMaxCloseLevel())
			{
				nCount++;
			}
		}
		return nCount;
	}

	public void CleanUp()
	{
		for (int i = 0; i < MAX_SIZE; ++i)
		{
			m_Fellows[i].CleanUp();
		}
		m_nContainerSize = MAX_SIZE;
	}
}
