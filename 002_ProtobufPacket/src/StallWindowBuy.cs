using UnityEngine;
using Games.Table;

/// <summary>
/// Buy page of the stall market in the shopping mall. Each opening of the mall is a first open
/// (the search is cleared); another window may ask, before opening the mall, for an item to be
/// looked up (m_OpenForItemID) or put in the search box (m_OpenSearchForItemID).
/// </summary>
public class StallWindowBuy : MonoBehaviour
{
	public static bool m_bOpenFirstTime = false;
	public static int m_OpenForItemID = -1;
	public static int m_OpenSearchForItemID = -1;

	public UIInput m_SearchInput;
	public UILabel m_ItemNameLabel;

	// Item the page shows, -1 for the whole market.
	private int m_nShowItemID = -1;

	public int ShowItemID
	{
		get { return m_nShowItemID; }
	}

	void OnEnable()
	{
		if (m_bOpenFirstTime)
		{
			m_bOpenFirstTime = false;
			m_nShowItemID = -1;
			m_SearchInput.value = string.Empty;
			m_ItemNameLabel.text = string.Empty;
		}
		if (m_OpenForItemID > 0)
		{
			m_nShowItemID = m_OpenForItemID;
			m_ItemNameLabel.text = GetItemName(m_OpenForItemID);
			m_OpenForItemID = -1;
		}
		if (m_OpenSearchForItemID > 0)
		{
			m_SearchInput.value = GetItemName(m_OpenSearchForItemID);
			m_OpenSearchForItemID = -1;
		}
	}

	private static string GetItemName(int nItemID)
	{
		Tab_CommonItem item = TableManager.GetCommonItemByID(nItemID, 0);
		return item != null ? item.Name : string.Empty;
	}
}
