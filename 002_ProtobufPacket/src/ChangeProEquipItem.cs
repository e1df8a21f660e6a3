/*
 * Represents one equipment slot in the profession-change screen, showing the item's icon, its
 * quality frame and up to three perfusion attributes. Clicking an attribute slot asks
 * ChangeProfessionStep3 to show a choice list. The chosen attribute comes back through
 * SetSelectAttr, which replaces that slot's icon and id. Only one replaced slot is kept per item:
 * choosing again first restores the item's own attributes.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;
using Games.Item;

public class ChangeProEquipItem : MonoBehaviour 
{
	public UISprite m_EquipIcon;
	public UISprite m_EquipQuality;
	public UISprite[] m_PerfusionIcon;
	public GameObject[] m_SelectAttr;

	private ChangeProfessionStep3 mStep3 = null;

	private Item mEquip = null;
	private int mSelectAttrId = -1;
	private int mSelectPos = -1;
	/// <summary>
	/// Holds the attribute id shown in each of the three slots, with -1 for an empty slot.
	/// InitPerfusionAttr fills it from the item, and SetSelectAttr overwrites one entry with the
	/// chosen id.
	/// </summary>
	private int[] mShowAttrId = new int[3];

	/// <summary>
	/// The last clicked slot index, kept so that OpOKReset, which may run later from the message
	/// box, knows which slot to pass on.
	/// </summary>
	private int tmpos = -1;// share pos;

	public Item Equip{
		get{return mEquip;}
	}

	public int SelectAttrId{
		get{return mSelectAttrId;}
	}

	public int SelectPos{
		get{return mSelectPos;}
	}

	public void InitEmpty(ChangeProfessionStep3 ins)
	{
		mStep3 = ins;

		m_EquipIcon.gameObject.SetActive(false);
		m_EquipQuality.gameObject.SetActive(false);

		// The loop stops at the shorter array, so different inspector sizes do not index out of
		// range.
		for(int index=0; index < m_PerfusionIcon.Length && index < m_SelectAttr.Length; index++)
		{
			m_PerfusionIcon[index].gameObject.SetActive(false);
			m_SelectAttr[index].SetActive(false);
		}

		for(int index=0; index < mShowAttrId.Length; index++)
		{
			mShowAttrId[index] = -1;
		}
	}
	
	public void InitItem(Item equip, ChangeProfessionStep3 ins)
	{
		mSelectAttrId = -1;
		mSelectPos = -1;

		mEquip = equip;
		if(mEquip == null)
		{
			InitEmpty(ins);
		}else
		{
			mStep3 = ins;
			m_EquipIcon.gameObject.SetActive(true);
			mEquip.SetIcon(m_EquipIcon);
			m_EquipQuality.gameObject.SetActive(true);
			m_EquipQuality.spriteName = mEquip.GetColorStr();

			InitPerfusionAttr();
		}
	}

	private void InitPerfusionAttr()
	{
		if(mEquip == null)
		{
			return;
		}
		PerfusionAttr[] attr = mEquip.PFAttr;

		for(int index=0; index < attr.Length && index < m_PerfusionIcon.Length && index < m_SelectAttr.Length && index < mShowAttrId.Length; index++)
		{
			// A null or -1 attribute hides the slot. A slot whose table lookup returns null is
			// left as it was.
			if(attr[index] == null || attr[index].AttrId == -1)
			{
				m_PerfusionIcon[index].gameObject.SetActive(false);
				m_SelectAttr[index].SetActive(false);
				mShowAttrId[index] = -1;
			}else
			{
				int aid = attr[index].AttrId;
				Tab_PerfusionLevelAttr data = TableManager.GetPerfusionLevelAttrByID(aid, 0);
				if(data != null)
				{
					m_PerfusionIcon[index].gameObject.SetActive(true);
					Item.SetIcon(m_PerfusionIcon[index], data.Atlas, data.Icon);
					m_SelectAttr[index].SetActive(true);
					mShowAttrId[index] = aid;
				}
			}
		}
	}

	public void OnClickShowTips()
	{
		if(Equip != null)
		{
			EquipTipsController.ShowEquipTooltip(Equip);
		}
	}

	public void ClickPerfusion01()
	{
		SelectPerfusion(0);
	}

	public void ClickPerfusion02()
	{
		SelectPerfusion(1);
	}

	public void ClickPerfusion03()
	{
		SelectPerfusion(2);
	}

	private void SelectPerfusion(int pos)
	{
		if(mEquip == null)
		{
			return;
		}
		if(pos < 0 || pos >= mShowAttrId.Length)
		{
			return;
		}
		// Set before the empty-slot check, so a click on an empty slot still updates tmpos.
		tmpos = pos;
		if(mShowAttrId[pos] == -1)
		{
			return;
		}
		// When a choice already exists, the user must confirm in an OK/Cancel box. OK resets the
		// slots and reopens the choice list; Cancel keeps the current choice.
		if(mSelectAttrId != -1)
		{
			string msg = StrDictionary.GetClientDictionaryString("#{8211}", mEquip.GetName());
			MessageBoxController.OpenOKCancelBox(msg, string.Empty, new MessageBoxController.OnOKClick(OpOKReset), new MessageBoxController.OnCancelClick(OpCancel));
		}else
		{
			OpOKReset();
		}
	}

	private void OpOKReset()
	{
		if(mEquip == null)
		{
			return;
		}
		// Rebuilding the slots from the item's own attributes undoes the earlier replacement
		// before a new choice list opens.
		if(mSelectAttrId != -1)
		{
			InitPerfusionAttr();
			mSelectAttrId = -1;
			mSelectPos = -1;
		}
		if(mStep3 != null)
		{
			mStep3.ShowSelectAttr(mEquip.GetPAtype(), mShowAttrId, new ChangeProfessionStep3.SelectAttrCall(SetSelectAttr), tmpos);
		}
	}

	private void OpCancel()
	{
		
	}

	/// <summary>
	/// Returns true when attr appears in showattr. The value -1 never matches, so empty slots are
	/// not reported as present.
	/// </summary>
	public static bool IsHavePerfusionAttr(int attr, int[] showattr)
	{
		if(attr == -1)
		{
			return false;
		}

		for(int index = 0; index < showattr.Length; index++)
		{
			if(attr == showattr[index])
			{
				return true;
			}
		}
		return false;
	}

	private void SetSelectAttr(int pos, int attrid)
	{
		if(pos >= 0 && pos < mShowAttrId.Length && pos < m_PerfusionIcon.Length)
		{
			Tab_PerfusionLevelAttr data = TableManager.GetPerfusionLevelAttrByID(attrid, 0);
			if(data != null)
			{
				mSelectAttrId = attrid;
				mSelectPos = pos;
				Item.SetIcon(m_PerfusionIcon[pos], data.Atlas, data.Icon);
				mShowAttrId[pos] = attrid;
			}
		}
	}
}
