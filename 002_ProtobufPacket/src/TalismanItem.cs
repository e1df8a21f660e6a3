/// <summary>
/// Holds one talisman collection entry: an item data id, the collection id looked up for it, and a
/// collected flag. CleanUp starts these at -1, -1 and false.
/// </summary>
public class TalismanItem
{

	private int m_TalisManCollectId;
	
	private int m_ItemDataId;
	
	private bool m_IsItemCollectStatus;
	
	// Default constructor
	public TalismanItem()
	{
		CleanUp();
	}

	private void CleanUp()
	{
		m_TalisManCollectId = -1;
		m_ItemDataId = -1;
		m_IsItemCollectStatus = false;
	}

	public int TalisManCollectId {
			get {
				return m_TalisManCollectId;
			}
			set {
				m_TalisManCollectId = value;
			}
	}

	public int ItemDataId {
			get {
				return m_ItemDataId;
			}
			set {
				m_ItemDataId = value;
			}
	}

	public bool IsItemCollected {
			get {
				return m_IsItemCollectStatus;
			}
			set {
				m_IsItemCollectStatus = value;
			}
	}
}
