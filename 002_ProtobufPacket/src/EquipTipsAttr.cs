using System.Text;
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;

/// <summary>
/// Attribute part of the equipment tips: one line per random attribute of the equipment; when
/// the tips compare with the equipment worn in that slot, a better value is green and a worse
/// one red.
/// </summary>
public class EquipTipsAttr : MonoBehaviour
{
	public UILabel m_AttrLabel;

	public void Init(Item equip, Item curEquip, EquipTipsController.ShowType type)
	{
		bool bCompare = curEquip != null && curEquip.IsValid() && curEquip != equip
			&& (type == EquipTipsController.ShowType.UnEquiped || type == EquipTipsController.ShowType.OtherView
				|| type == EquipTipsController.ShowType.StallInfo);
		StringBuilder text = new StringBuilder();
		if (equip != null)
		{
			foreach (ItemRandAttr attr in equip.RandAttr)
			{
				if (attr.AttrId < 0)
				{
					continue;
				}
				string strColor = string.Empty;
				if (bCompare)
				{
					int nCurVal = GetAttrVal(curEquip, attr.AttrId);
					strColor = attr.AttrVal > nCurVal ? "[00FF00]" : (attr.AttrVal < nCurVal ? "[FF0000]" : string.Empty);
				}
				text.Append(strColor).Append(GlobeVar.GetCombatAttrNameByType(attr.AttrId)).Append(" +").Append(attr.AttrVal);
				if (strColor.Length > 0)
				{
					text.Append("[-]");
				}
				text.Append('\n');
			}
		}
		m_AttrLabel.text = text.ToString();
	}

	// The item's value of an attribute, summed over its random attributes; 0 without it.
	private static int GetAttrVal(Item item, int nAttrId)
	{
		int nVal = 0;
		foreach (ItemRandAttr attr in item.RandAttr)
		{
			if (attr.AttrId == nAttrId)
			{
				nVal += attr.AttrVal;
			}
		}
		return nVal;
	}
}
