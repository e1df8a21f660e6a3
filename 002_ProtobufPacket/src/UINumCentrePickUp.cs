/*
 * Number picker on a centred scroll list, shared by several settings panels. Each Init method
 * records an owning panel and a picker type, and most of them rebuild the grid with one item per
 * value, each named value plus 1000. The refine, polish and perfusion builders also scroll toward
 * the current value. The matching OnClickFinish method reads the centred item, turns it into a
 * number and passes it to the owner's setter for the current type. When nothing is centred, it
 * closes the owner's panel instead. A finish handler does nothing unless its own owner was set.
 */
using UnityEngine;

public class UINumCentrePickUp : MonoBehaviour
{
	public UICenterOnChild m_CentreRoot;

	/// <summary>
	/// Owner for the percent and min-level types, set by InitNumPicker or InitNumPickDynamic and
	/// used only by OnClickFinishChoose.
	/// </summary>
	private AutoPlaySettingController m_instance;

	private AutoRefineSet m_AutoRefineSet;

	private AutoPerfusionSet m_AutoPerfusionSet;

	private AutoPolishSet m_AutoPolishSet;

	public UIGrid m_PickerRoot;

	public PickUpNumItemLogic m_NumItem;

	public UIScrollView m_ScrollView;

	/// <summary>
	/// Selects which owner method a finish handler calls; it starts as TYPE_INVALID.
	/// </summary>
	private UINumCentrePickUp.NUMPICKERTYPE m_curSelectType;

	/// <summary>
	/// Keeps the existing grid items and only records the owner and type.
	/// </summary>
	public void InitNumPicker(AutoPlaySettingController ins, UINumCentrePickUp.NUMPICKERTYPE type_)
	{
		this.m_instance = ins;
		this.m_curSelectType = type_;
	}

	/// <summary>
	/// Rebuilds the grid from minNum to maxNum in steps of 10, e.g. 0..100 gives 11 items, while
	/// 0..95 stops at 90. No scroll adjustment is made.
	/// </summary>
	public void InitNumPickDynamic(AutoPlaySettingController ins, int minNum, int maxNum, UINumCentrePickUp.NUMPICKERTYPE type_)
	{
		Utils.CleanGrid(this.m_PickerRoot.gameObject);
		for (int i = minNum; i <= maxNum; i += 10)
		{
			// Names are the value plus 1000, e.g. 20 becomes "1020" and -1 becomes "999".
			GameObject gameObject = AssetManager.InstantiateObjToParent(this.m_NumItem.gameObject, this.m_PickerRoot.gameObject.transform, (i + 1000).ToString());
			if (null != gameObject && null != gameObject.GetComponent<PickUpNumItemLogic>())
			{
				gameObject.GetComponent<PickUpNumItemLogic>().Init(i, true);
			}
		}
		this.m_instance = ins;
		this.m_curSelectType = type_;
		this.m_PickerRoot.repositionNow = true;
	}

	/// <summary>
	/// One item per integer from minNum to maxNum. The item for -1 shows dictionary text instead of
	/// a number and is named "999", which is how the finish handler maps it back to -1.
	/// </summary>
	public void InitNumAutoRefineSet(AutoRefineSet ins, int minNum, int maxNum, UINumCentrePickUp.NUMPICKERTYPE type, int curVal)
	{
		Utils.CleanGrid(this.m_PickerRoot.gameObject);
		int num = 0;
		for (int i = minNum; i <= maxNum; i++)
		{
			GameObject gameObject = AssetManager.InstantiateObjToParent(this.m_NumItem.gameObject, this.m_PickerRoot.gameObject.transform, (i + 1000).ToString());
			if (null != gameObject)
			{
				PickUpNumItemLogic component = gameObject.GetComponent<PickUpNumItemLogic>();
				if (null != component)
				{
					if (i == -1)
					{
						component.m_numText.text = StrDictionary.GetClientDictionaryString("#{3679}", new object[0]);
					}
					else
					{
						component.Init(i, false);
					}
					// Counts the items at or below curVal, which sets the scroll offset.
					if (curVal >= i)
					{
						num++;
					}
				}
			}
		}
		this.m_AutoRefineSet = ins;
		this.m_curSelectType = type;
		this.m_PickerRoot.repositionNow = true;
		this.m_ScrollView.ResetPosition();
		this.m_ScrollView.DisableSpring();
		Vector3 relative = default(Vector3);
		// Offset is num * 26 - 130: with minNum -1 and curVal 3, items -1..3 count as 5, giving 0;
		// curVal 5 counts 7 and gives 52.
		relative.y = (float)(num * 26 - 130);
		this.m_ScrollView.MoveRelative(relative);
	}

	/// <summary>
	/// Uses steps of 10 like InitNumPickDynamic but also scrolls to curVal; the type is always
	/// TYPE_AUTOPERFUSION_LEVEL.
	/// </summary>
	public void InitNumAutoPerfusion(AutoPerfusionSet ins, int minNum, int maxNum, int curVal)
	{
		Utils.CleanGrid(this.m_PickerRoot.gameObject);
		int num = 0;
		for (int i = minNum; i <= maxNum; i += 10)
		{
			GameObject gameObject = AssetManager.InstantiateObjToParent(this.m_NumItem.gameObject, this.m_PickerRoot.gameObject.transform, (i + 1000).ToString());
			if (null != gameObject)
			{
				PickUpNumItemLogic component = gameObject.GetComponent<PickUpNumItemLogic>();
				if (null != component)
				{
					component.Init(i, false);
				}
				// Unlike the refine and polish builders, an item is counted even when it lacks a
				// PickUpNumItemLogic.
				if (curVal >= i)
				{
					num++;
				}
			}
		}
		this.m_AutoPerfusionSet = ins;
		this.m_curSelectType = UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOPERFUSION_LEVEL;
		this.m_PickerRoot.repositionNow = true;
		this.m_ScrollView.ResetPosition();
		this.m_ScrollView.DisableSpring();
		Vector3 relative = default(Vector3);
		// With minNum 0 and curVal 25, items 0, 10 and 20 count as 3, giving -52.
		relative.y = (float)(num * 26 - 130);
		this.m_ScrollView.MoveRelative(relative);
	}

	public GameObject GetNowCentredObj()
	{
		return this.m_CentreRoot.centeredObject;
	}

	/// <summary>
	/// With nothing centred, only the min-level type closes its panel. Min-level reads the item's
	/// stored value, while the percent types parse the label text and return silently if parsing
	/// fails. TYPE_CHOSSEMAXLEVEL calls nothing.
	/// </summary>
	public void OnClickFinishChoose()
	{
		if (null == this.m_instance)
		{
			return;
		}
		if (null == this.GetNowCentredObj())
		{
			if (this.m_curSelectType == UINumCentrePickUp.NUMPICKERTYPE.TYPE_CHOOSEMINLEVEL)
			{
				this.m_instance.OnClickCloseChooseLevelPanelOne();
			}
			return;
		}
		int num = 0;
		if (this.m_curSelectType == UINumCentrePickUp.NUMPICKERTYPE.TYPE_CHOOSEMINLEVEL)
		{
			PickUpNumItemLogic component = this.GetNowCentredObj().GetComponent<PickUpNumItemLogic>();
			if (null == component)
			{
				return;
			}
			num = component.mVal;
		}
		else
		{
			UILabel component2 = this.GetNowCentredObj().GetComponent<UILabel>();
			if (null == component2)
			{
				return;
			}
			if (!int.TryParse(component2.text, out num))
			{
				return;
			}
		}
		switch (this.m_curSelectType)
		{
		case UINumCentrePickUp.NUMPICKERTYPE.TYPE_CHOOSEPERCENTMP:
			this.m_instance.OnMPPercentNumBeSelected(num);
			break;
		case UINumCentrePickUp.NUMPICKERTYPE.TYPE_CHOOSEPERCENTHP:
			this.m_instance.OnPercentNumBeSelected(num);
			break;
		case UINumCentrePickUp.NUMPICKERTYPE.TYPE_CHOOSEMINLEVEL:
			this.m_instance.OnMinLevelNumBeSelected(num);
			break;
		case UINumCentrePickUp.NUMPICKERTYPE.TYPE_CHOSSEMAXLEVEL:
			break;
		default:
			return;
		}
	}

	/// <summary>
	/// With nothing centred, closes the min or max panel that matches the type. The "999" item
	/// stands for -1, because its label holds text rather than a number.
	/// </summary>
	public void OnClickFinishAutoRefineSet()
	{
		if (null == this.m_AutoRefineSet)
		{
			return;
		}
		if (null == this.GetNowCentredObj())
		{
			if (this.m_curSelectType == UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOREFINE_MINLEVEL)
			{
				this.m_AutoRefineSet.CloseMinLevelSet();
			}
			else if (this.m_curSelectType == UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOREFINE_MAXLEVEL)
			{
				this.m_AutoRefineSet.CloseMaxLevelSet();
			}
			return;
		}
		UILabel component = this.GetNowCentredObj().GetComponent<UILabel>();
		if (null == component)
		{
			return;
		}
		int num = 0;
		if (this.GetNowCentredObj().name == "999")
		{
			num = -1;
		}
		else
		{
			int.TryParse(component.text, out num);
		}
		switch (this.m_curSelectType)
		{
		case UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOREFINE_MINLEVEL:
			this.m_AutoRefineSet.SetRefineMinLevel(num);
			break;
		case UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOREFINE_MAXLEVEL:
			this.m_AutoRefineSet.SetRefineMaxLevel(num);
			break;
		default:
			return;
		}
	}

	/// <summary>
	/// Same flow as OnClickFinishAutoRefineSet, sending the value to the polish owner's min or max
	/// setter.
	/// </summary>
	public void OnClickFinishAutoPolishSet()
	{
		if (null == this.m_AutoPolishSet)
		{
			return;
		}
		if (null == this.GetNowCentredObj())
		{
			if (this.m_curSelectType == UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOPOLISH_MINLEVEL)
			{
				this.m_AutoPolishSet.CloseMinLevelSet();
			}
			else if (this.m_curSelectType == UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOPOLISH_MAXLEVEL)
			{
				this.m_AutoPolishSet.CloseMaxLevelSet();
			}
			return;
		}
		UILabel component = this.GetNowCentredObj().GetComponent<UILabel>();
		if (null == component)
		{
			return;
		}
		int num = 0;
		if (this.GetNowCentredObj().name == "999")
		{
			num = -1;
		}
		else
		{
			int.TryParse(component.text, out num);
		}
		switch (this.m_curSelectType)
		{
		case UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOPOLISH_MINLEVEL:
			this.m_AutoPolishSet.SetPolishMinLevel(num);
			break;
		case UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOPOLISH_MAXLEVEL:
			this.m_AutoPolishSet.SetPolishMaxLevel(num);
			break;
		default:
			return;
		}
	}

	/// <summary>
	/// No type check: a centred label that parses is always sent as the perfusion level, and one
	/// that does not parse is ignored.
	/// </summary>
	public void OnClickFinishAutoPerfusion()
	{
		if (null == this.m_AutoPerfusionSet)
		{
			return;
		}
		if (null == this.GetNowCentredObj())
		{
			this.m_AutoPerfusionSet.CloseLevelSet();
			return;
		}
		UILabel component = this.GetNowCentredObj().GetComponent<UILabel>();
		if (null == component)
		{
			return;
		}
		int perfusionLevel = 0;
		if (int.TryParse(component.text, out perfusionLevel))
		{
			this.m_AutoPerfusionSet.SetPerfusionLevel(perfusionLevel);
		}
	}

	/// <summary>
	/// Same build and scroll rule as InitNumAutoRefineSet, including the "999" text item for -1,
	/// but for the polish owner.
	/// </summary>
	public void InitNumAutoPolishSet(AutoPolishSet ins, int minNum, int maxNum, UINumCentrePickUp.NUMPICKERTYPE type, int curVal)
	{
		Utils.CleanGrid(this.m_PickerRoot.gameObject);
		int num = 0;
		for (int i = minNum; i <= maxNum; i++)
		{
			GameObject gameObject = AssetManager.InstantiateObjToParent(this.m_NumItem.gameObject, this.m_PickerRoot.gameObject.transform, (i + 1000).ToString());
			if (null != gameObject)
			{
				PickUpNumItemLogic component = gameObject.GetComponent<PickUpNumItemLogic>();
				if (null != component)
				{
					if (i == -1)
					{
						component.m_numText.text = StrDictionary.GetClientDictionaryString("#{3679}", new object[0]);
					}
					else
					{
						component.Init(i, false);
					}
					if (curVal >= i)
					{
						num++;
					}
				}
			}
		}
		this.m_AutoPolishSet = ins;
		this.m_curSelectType = type;
		this.m_PickerRoot.repositionNow = true;
		this.m_ScrollView.ResetPosition();
		this.m_ScrollView.DisableSpring();
		Vector3 relative = default(Vector3);
		relative.y = (float)(num * 26 - 130);
		this.m_ScrollView.MoveRelative(relative);
	}

	/// <summary>
	/// TYPE_INVALID is 0, the field's value before any Init call.
	/// </summary>
	public enum NUMPICKERTYPE
	{
		TYPE_INVALID,
		TYPE_CHOOSEPERCENTMP,
		TYPE_CHOOSEPERCENTHP,
		TYPE_CHOOSEMINLEVEL,
		TYPE_CHOSSEMAXLEVEL,
		TYPE_AUTOREFINE_MINLEVEL,
		TYPE_AUTOREFINE_MAXLEVEL,
		TYPE_AUTOPERFUSION_LEVEL,
		TYPE_AUTOPOLISH_MINLEVEL,
		TYPE_AUTOPOLISH_MAXLEVEL
	}
}
