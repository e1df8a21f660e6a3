using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;

/// <summary>
/// Equipment inherit panel: the random attributes of the main equipment and of the stuff
/// equipment, one InheritAttr row each; up to three rows (of either side) are chosen, and
/// inheriting sends the chosen rows' slots of each side (CG_EQUIP_INHERIT).
/// </summary>
public class EquipInherit : MonoBehaviour
{
	public const int MAX_SELECT = 3;

	public InheritAttr[] m_MainAttrs;
	public InheritAttr[] m_StufAttrs;

	private Item m_MainItem = null;
	private Item m_StufItem = null;
	private List<int> m_SelMainAttrs = new List<int>();
	private List<int> m_SelStufAttrs = new List<int>();

	// The page opens on the pair left in PlayerDataPool (mEIEquip, mEIStuf) by the one who opened it.
	void OnEnable()
	{
		SetItems(GameManager.PlayerDataPool.mEIEquip, GameManager.PlayerDataPool.mEIStuf);
	}

	public void SetItems(Item mainItem, Item stufItem)
	{
		m_MainItem = mainItem;
		m_StufItem = stufItem;
		m_SelMainAttrs.Clear();
		m_SelStufAttrs.Clear();
		FillAttrs(m_MainAttrs, mainItem, true);
		FillAttrs(m_StufAttrs, stufItem, false);
	}

	private void FillAttrs(InheritAttr[] rows, Item item, bool bMain)
	{
		for (int i = 0; i < rows.Length; ++i)
		{
			if (item != null && i < item.RandAttr.Length && item.RandAttr[i].AttrId >= 0)
			{
				ItemRandAttr attr = item.RandAttr[i];
				string strDesc = GlobeVar.GetCombatAttrNameByType(attr.AttrId) + "+" + attr.AttrVal;
				rows[i].InitAttr(strDesc, attr.AttrId, attr.AttrVal, i, this, bMain);
			}
			else
			{
				rows[i].InitEmpty();
			}
		}
	}

	public int GetSelectAttrCount()
	{
		return CountSelected(m_MainAttrs) + CountSelected(m_StufAttrs);
	}

	private static int CountSelected(InheritAttr[] rows)
	{
		int nCount = 0;
		foreach (InheritAttr row in rows)
		{
			if (row != null && row.IsSelect && row.AttrId >= 0)
			{
				nCount++;
			}
		}
		return nCount;
	}

	public void OnAttrSelect(bool bMain, int nAttrId)
	{
		List<int> selected = bMain ? m_SelMainAttrs : m_SelStufAttrs;
		if (!selected.Contains(nAttrId))
		{
			selected.Add(nAttrId);
		}
	}

	public void OnAttrCancelSelect(bool bMain, int nAttrId)
	{
		(bMain ? m_SelMainAttrs : m_SelStufAttrs).Remove(nAttrId);
	}

	public void OnClickInherit()
	{
		if (m_MainItem == null || m_StufItem == null || GetSelectAttrCount() == 0)
		{
			return;
		}
		CG_EQUIP_INHERIT_PAK pak = new CG_EQUIP_INHERIT_PAK();
		pak.data.packtype = 1;
		pak.data.mainguid = m_MainItem.Guid;
		pak.data.stufguid = m_StufItem.Guid;
		foreach (InheritAttr row in m_MainAttrs)
		{
			if (row.IsSelect && row.AttrId >= 0)
			{
				pak.data.mainpos.Add(row.GetEquipPos());
			}
		}
		foreach (InheritAttr row in m_StufAttrs)
		{
			if (row.IsSelect && row.AttrId >= 0)
			{
				pak.data.stufpos.Add(row.GetEquipPos());
			}
		}
		pak.SendPacket();
	}
}
