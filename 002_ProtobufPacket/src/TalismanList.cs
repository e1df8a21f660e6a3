/*
 * Tracks talisman collection state per item data id, as reported by the server.
 * HandleServerTalismanList replaces the whole dictionary from the packet. It resolves each item's
 * collection id through the talisman collect table and drops items that have none. The query
 * methods then read that dictionary; the collect-id queries scan its values.
 */
using System.Collections.Generic;

public class TalismanList
{
	private Dictionary<int, TalismanItem> m_TalismanList = new Dictionary<int, TalismanItem>();
	
	public TalismanList()
	{
		CleanUp();
	}
	
	public void CleanUp()
	{
		m_TalismanList.Clear();
	}
	
	public bool GetTalisCollectStatusByItem(int itemId)
	{
		
		if(m_TalismanList.ContainsKey(itemId))
			return m_TalismanList[itemId].IsItemCollected;
		
		return false;
	}
	
	public bool GetTalisCollectStatusByCollectId(int index)
	{
		// Collection ids are treated as running from 0 to the entry count minus one. For example,
		// with 4 entries an index of 4 returns false without scanning.
		if(index < 0 || index >= m_TalismanList.Count)
			return false;
		
		foreach(var item in m_TalismanList)
		{
			if(item.Value.TalisManCollectId == index)
				return item.Value.IsItemCollected;
		}
		
		return false;
	}
	
	public int GetTalismanItemIdByCollectId(int index)
	{
		if(index < 0 || index >= m_TalismanList.Count)
			return -1;
		
		foreach(var item in m_TalismanList)
		{
			if(item.Value.TalisManCollectId == index)
				return item.Value.ItemDataId;
		}
		
		return -1;
	}
	
	public int GetTalismanCollectId(int ItemDataId)
	{
		var attr = Games.Table.TableManager.GetTalismanCollectAttrByID(ItemDataId, 0);
		if (attr != null)
		{
			return attr.CollectId;
		}
		return -1;
	}
	
	public bool IsNeedToHide(int ItemDataId)
	{
		// An item with no table row is hidden. With a row, only an IsNeedToHide value of 1 hides
		// it.
		var attr = Games.Table.TableManager.GetTalismanCollectAttrByID(ItemDataId, 0);
		if (attr != null)
		{
			if (attr.IsNeedToHide == 1) return true;
			else return false;
		}
		return true;
	}
	
	public void HandleServerTalismanList(ProtobufPacket.GC_SYNCTALISMANCOLLECT_FLAGS packet)
	{
		if(m_TalismanList == null || packet == null)
			return;

		m_TalismanList.Clear();
			
		for(int i = 0; i < packet.itemDataId.Count; ++i)
		{
			TalismanItem item = new TalismanItem();
			item.ItemDataId = packet.itemDataId[i];
			// collectStatus is read with the same i and no length check, so it must be at least as
			// long as itemDataId. Only a status of 1 counts as collected.
			item.IsItemCollected = packet.collectStatus[i] == 1?true:false;
			item.TalisManCollectId = GetTalismanCollectId(item.ItemDataId);
			if(item.TalisManCollectId != -1)
			m_TalismanList.Add(item.ItemDataId, item);
		}
	}
	
	public int GetListCount()
	{
		return m_TalismanList.Count;
	}
}
