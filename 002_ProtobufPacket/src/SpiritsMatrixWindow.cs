/*
 * Main matrix page, which shows one matrix at a time, chosen by m_curShowMatrixID.
 * UpdateMatrixIcon is the central refresh: it reads SpiritsData and the tables to set tips, the
 * activate button, names, the slot circle, attribute labels, arrows, combat value and the unlock
 * panel. Click handlers mostly open confirmations and send request packets without changing local
 * data. To pick a spirit, OnMatrixItemClick records a slot and opens SpiritsSelectWindow, and that
 * window's choice comes back through SelectSpirits. Unlocking runs from OnClickUnlockMatrix to
 * BuyOK to CostConfirmOK, and the cost is carried between them in m_curUnlockCost.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;

public class SpiritsMatrixWindow : MonoBehaviour 
{
	/// <summary>
	/// Radius, in local units, of the circle the slot icons are placed on.
	/// </summary>
	private const int m_frameR = 176;
	public SpiritsMatrixItem[] iconItems;
	public SpiritsSelectWindow selectWindow;
	public UILabel labelMatrixName;
	public UILabel labelMatrixSpiritCount;
	public UILabel labelBtnActive;
	public UILabel[] labelMatrixAttr;
	public GameObject objLeftArrow;
	public GameObject objRightArrow;
	public UIButton btnActiveMatrix;

	public GameObject objAddMatrixTip;

	public UILabel labelMatrixCombat;

	public SpiritsMatrixLevelUpWindow matrixLevelUpWindow;
	public GameObject objLevelUpMatrixTip;

	public UILabel[] labelMatrixAttrDetail;
	public GameObject objMatrixAttrRoot;

	public GameObject objActiveTopTip;

	public GameObject objUnlockMatrix;
	public UILabel[] labelUnlockBtn;
	public UILabel[] labelUnlockBtnYB;
	public GameObject[] objUnlockYBIcon;
	public UIButton[] btnUnlock;

	public UILabel labelBindYB;
	public GameObject objUnlockMatrixTip;
	public GameObject objUnlockMatrixIcon;

	public GameObject objMultiMatrixBtn;

	public UISprite sprUnlockMatrixIcon;

	public SpiritsMatrixRecommend objRecommendView;

	private int m_curShowMatrixID;
	/// <summary>
	/// Cost of the unlock step last clicked. OnClickUnlockMatrix sets it and BuyOK reads it.
	/// </summary>
	private int m_curUnlockCost;
	private int m_curSelectSpiritsID = -1;
	/// <summary>
	/// Slot chosen by the last OnMatrixItemClick, used by SelectSpirits. It stays -1 until the
	/// first slot click and is not reset when the select window closes.
	/// </summary>
	private int m_curSelectIndex = -1;

	private void Awake()
	{
		objMultiMatrixBtn.SetActive(false);

		// Start on the highest active matrix ID. For example, active IDs {0,2} show 2. An empty
		// list falls back to 0.
		m_curShowMatrixID = -1;
		foreach(int matrixID in SpiritsData.activeMatrixIDList)
		{
			if(matrixID > m_curShowMatrixID)
				m_curShowMatrixID = matrixID;
		}
		if(m_curShowMatrixID < 0)
			m_curShowMatrixID = 0;

		UpdateMatrixIcon();
	}

	private void OnEnable()
	{
		// The multi-matrix button is shown only when the player level reaches the configured level
		// and the feature is switched on. Awake hides it first.
		if(ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_SpiritsMultiMatrixOpenLevel && GlobeVar._GameConfig.m_bOpenSpiritsMultiMatrix)
		{
			objMultiMatrixBtn.SetActive(true);	
		}

		UpdateMatrixIcon();
	}

	public void ShowMatrix(int matrixID)
	{
		m_curShowMatrixID = matrixID;
		UpdateMatrixIcon();
	}

	private void ShowMatrixIcon(int count)
	{
		// A zero count returns early and leaves the icons as they were, instead of dividing by
		// zero.
		if(count == 0)
			return;
		
		// Same layout as the recommend view: even spacing, with the first slot half a step past
		// straight down.
		float minAngle = Mathf.PI * 2.0f / count;
		
		//计算第一个位置
		float curA = (-Mathf.PI / 2.0f) + minAngle / 2;
		for(int i = 0; i<iconItems.Length; ++i)
		{
			if(i < count)
			{
				float A = curA + minAngle * i;
				float x = Mathf.Cos(A) * m_frameR;
				float y = Mathf.Sin(A) * m_frameR;
				
				iconItems[i].transform.localPosition = new Vector3(x, y, 0);
				iconItems[i].gameObject.SetActive(true);
			}
			else
			{
				iconItems[i].gameObject.SetActive(false);
			}
		}
	}

	public void OnClickAddMatrixIcon()
	{
		//第一次激活要记录
		if(SpiritsData.GetIsTipAddMatrix())
		{
			PlayerPreferenceData.SpiritsTipDay = Utils.DateToNumeralDay(System.DateTime.Now);
			objAddMatrixTip.SetActive(false);
			if(null != SpiritsController.Instance())
				SpiritsController.Instance().FreshTip();
		}

		// Finds the highest owned matrix ID. It starts at 0, so an empty map gives 0, and the
		// ContainsKey check below then returns.
		int maxMatrixID = 0;
		foreach(KeyValuePair<int, SpiritsMatrix> pair in SpiritsData.matrixMap)
		{
			if(pair.Key > maxMatrixID)
				maxMatrixID = pair.Key;
		}

		Tab_SpiritsMatrix nowMatrixRec = TableManager.GetSpiritsMatrixByID(maxMatrixID, 0);
		if(nowMatrixRec == null)
			return;

		if(!SpiritsData.matrixMap.ContainsKey(maxMatrixID))
			return;

		// The confirmation describes the next ID. For example, owning 0, 1 and 2 asks about 3. If
		// the table has no row for it, a notice is shown instead.
		int newMatrixID = maxMatrixID + 1;
		Tab_SpiritsMatrix newMatrixRec = TableManager.GetSpiritsMatrixByID(newMatrixID, 0);
		if(newMatrixRec == null)
		{
			Utils.CentreNotice(3639, false, new object[0]);
			return;
		}

		string strMsg = StrDictionary.GetClientDictionaryString("#{3804}", newMatrixRec.OpenLevel, newMatrixRec.ExpandCost);
		MessageBoxController.OpenOKCancelBox(strMsg, string.Empty, new MessageBoxController.OnOKClick(DoAddMatrixIcon), null);
	}

	public void OnClickLeftArrow()
	{
		// The arrows step by one ID and only to IDs present in matrixMap, the same test
		// UpdateMatrixIcon uses to show them.
		int newShowID = m_curShowMatrixID - 1;
		if(!SpiritsData.matrixMap.ContainsKey(newShowID))
			return;

		ShowMatrix(newShowID);
	}

	public void OnClickRightArrow()
	{
		int newShowID = m_curShowMatrixID + 1;
		if(!SpiritsData.matrixMap.ContainsKey(newShowID))
			return;
		
		ShowMatrix(newShowID);
	}

	public void OnClickActiveMatrix()
	{
		// Only sends the request. Nothing on screen changes here.
		CG_SPIRITS_ACTIVEMATRIX_PAK pak = new CG_SPIRITS_ACTIVEMATRIX_PAK();
		pak.data.matrixID = m_curShowMatrixID;
		pak.data.bForce = false;
		pak.SendPacket();
	}

	private void DoAddMatrixIcon()
	{
		CG_SPIRITS_ADDMATRIXICON_PAK pak = new CG_SPIRITS_ADDMATRIXICON_PAK();
		pak.data.matrixID = m_curShowMatrixID;
		pak.SendPacket();
	}

	public void SelectSpirits(int spiritsID)
	{
		// A packet is sent only for a valid spirit and a selected slot. The select window closes
		// in every case.
		if(spiritsID >= 0 && m_curSelectIndex >= 0 && m_curSelectSpiritsID != spiritsID)
		{
			CG_SPIRITS_SETMATRIX_PAK pak = new CG_SPIRITS_SETMATRIX_PAK();
			pak.data.spiritsID = spiritsID;
			pak.data.matrixID = m_curShowMatrixID;
			pak.data.matrixIndex = m_curSelectIndex;
			pak.SendPacket();
		}

		CloseSelectWindow();
	}

	/// <summary>
	/// Clears the selection highlight and love markers on all slots.
	/// </summary>
	public void CloseSelectWindow()
	{
		for(int i = 0; i<iconItems.Length; ++i)
		{
			iconItems[i].ShowSelectState(false);
			iconItems[i].CheckLoveShow(false, -1);
		}

		selectWindow.gameObject.SetActive(false);
	}

	public void OnMatrixItemClick(string name)
	{
		bool haveSpirits = false;
		// Selecting a slot requires at least one owned spirit. Otherwise a notice is shown.
		foreach(KeyValuePair<int, SpiritsInfo> pair in SpiritsData.spiritsMap)
		{
			if(pair.Value.isOwned)
			{
				haveSpirits = true;
				break;
			}
		}

		if(!haveSpirits)
		{
			Utils.CentreNotice(4398, false, new object[0]);
			return;
		}

		int index = -1;
		// The clicked object's name is the slot index. If TryParse fails it leaves 0, so a
		// non-numeric name selects slot 0.
		int.TryParse(name, out index);
		if(index < 0 || index > iconItems.Length)
			return;

		int equipSpiritsID = iconItems[index].GetSpiritsID();
		// Love markers depend on the spirit already in the clicked slot. An empty slot, whose ID
		// is not in spiritsMap, gives false.
		bool haveSpiritsOpenLove = false;
		if(SpiritsData.spiritsMap.ContainsKey(equipSpiritsID))
		{
			SpiritsInfo info = SpiritsData.spiritsMap[equipSpiritsID];
			haveSpiritsOpenLove = info.CheckLoveActive();
		}

		for(int i = 0; i<iconItems.Length; ++i)
		{
			iconItems[i].ShowSelectState(index == i);
			iconItems[i].CheckLoveShow(haveSpiritsOpenLove, equipSpiritsID);
		}

		m_curSelectIndex = index;
		selectWindow.gameObject.SetActive(true);
	}

	public void OnClickLevelUp()
	{
		// Clears the level-up tip once, then opens the level-up window for the shown matrix.
		if(SpiritsData.GetIsTipLevelUpMatrix())
		{
			objLevelUpMatrixTip.SetActive(false);
			SpiritsData.DisableLevelUpMatrixTip();
			if(null != SpiritsController.Instance())
				SpiritsController.Instance().FreshTip();
		}

		matrixLevelUpWindow.ShowMatrixInfo(m_curShowMatrixID);
	}

	public void OnClickShowAttr()
	{
		Dictionary<int, int> attrDic = SpiritsData.GetMatrixCombatAttrList(m_curShowMatrixID);
		// With no attributes, the notice differs depending on whether the shown matrix is active.
		if(attrDic.Count == 0)
		{
			if(SpiritsData.activeMatrixIDList.Contains(m_curShowMatrixID))
				Utils.CentreNotice("#{7746}" , false);
			else
				Utils.CentreNotice("#{7697}" , false);
			return;
		}

		// Insertion sort into ascending attribute type order. For example, keys 5, 2, 9 become
		// [5], then [2,5], then [2,5,9]. Dictionary keys are unique, so there are no ties.
		List<int> attrTypeIDList = new List<int>();
		foreach(int key in attrDic.Keys)
		{
			bool inserted = false;
			for(int i = 0; i<attrTypeIDList.Count; ++i)
			{
				if(attrTypeIDList[i] > key)
				{
					inserted = true;
					attrTypeIDList.Insert(i, key);
					break;
				}
			}

			if(!inserted)
			{
				attrTypeIDList.Add(key);
			}
		}

		// Fills the labels in sorted order, stops when labels run out, and blanks the unused ones
		// below.
		int index = 0;
		for(int i = 0; i<attrTypeIDList.Count; ++i)
		{
			if(index >= labelMatrixAttrDetail.Length)
				break;

			int attrID = attrTypeIDList[i];
			if(attrDic.ContainsKey(attrID))
			{
				labelMatrixAttrDetail[index].text = GlobeVar.GetCombatAttrNameByType(attrID) + "+" + attrDic[attrID].ToString();
				index++;
			}
		}

		for(int i = index; i<labelMatrixAttrDetail.Length; ++i)
		{
			labelMatrixAttrDetail[i].text = string.Empty;
		}

		objMatrixAttrRoot.SetActive(true);
	}

	public void OnClickHideAttr()
	{
		objMatrixAttrRoot.SetActive(false);
	}

	public void OnClickUnlockMatrix(GameObject objIndex)
	{
		// The button object's name is the unlock step index.
		int index = -1;
		if(!int.TryParse(objIndex.name, out index))
			return;

		if(index < 0)
			return;

		// Steps below MatrixUnlockMaxTime are already unlocked and are ignored. Steps above it
		// show a notice, so only the next step proceeds. With MaxTime 1, button "0" is ignored,
		// "1" proceeds and "2" shows a notice.
		if(index < SpiritsData.MatrixUnlockMaxTime)
			return;

		if(index > SpiritsData.MatrixUnlockMaxTime)
		{
			Utils.CentreNotice(7732, false, new object[0]);
			return;
		}

		Tab_SpiritsMatrixUnlockMulti unlockRec = TableManager.GetSpiritsMatrixUnlockMultiByID(index, 0);
		if(unlockRec == null)
			return;

		int cost = unlockRec.Cost;
		m_curUnlockCost = cost;
		// Affordability counts bound and unbound YuanBao together. If the total is short, the
		// player is offered the recharge page.
		if(cost > GameManager.PlayerDataPool.GetMoney_YuanBaoBind() + GameManager.PlayerDataPool.GetMoney_YuanBao())
		{
			//提示前往充值
			MessageBoxController.OpenOKCancelBox(3683, -1, new MessageBoxController.OnOKClick(GoToChargeOK),null);
			return;
		}
		else
		{
			string strMsg = StrDictionary.GetClientDictionaryString("#{7741}",cost);
			MessageBoxController.OpenOKCancelBox(strMsg, string.Empty, new MessageBoxController.OnOKClick(BuyOK), null);
		}
	}

	public void OnClickMatrixTip()
	{
		HelpTipsController.ShowTips(StrDictionary.GetDicByID(7806), string.Empty, null);
	}

	private void GoToChargeOK()
	{
		ShoppingMallController.OpenShoppingMall(ShoppingMallPage.Recharge , ShoppingMallController.FromType.NONE);
	}

	private void BuyOK()
	{
		// When bound YuanBao alone cannot cover the cost, a second confirmation comes first.
		// Otherwise the request is sent at once.
		if( m_curUnlockCost > GameManager.PlayerDataPool.GetMoney_YuanBaoBind())
		{
			//确认扣除
			MessageBoxController.OpenOKCancelBox(3684, -1, new MessageBoxController.OnOKClick(CostConfirmOK),null);
		
			return;
		}
		else
		{
			CostConfirmOK();
		}


	}

	private void CostConfirmOK()
	{
		CG_SPIRITSMATRIX_UNLOCKMULTI_PAK pak = new CG_SPIRITSMATRIX_UNLOCKMULTI_PAK();
		// Sends the current unlock count rather than the clicked index. The two match, because
		// OnClickUnlockMatrix only continues when they are equal.
		pak.data.curUnlockIndex = SpiritsData.MatrixUnlockMaxTime;
		pak.SendPacket();
	}

	public void OnClickShowUnlockWindow()
	{
		objUnlockMatrix.SetActive(true);
		UpdateUnlockWindow();
		// Opening the panel marks the multi-matrix tip as seen for today.
		if(SpiritsData.GetIsTipMultiMatrix())
		{
			objUnlockMatrixTip.SetActive(false);
			PlayerPreferenceData.SpiritsMatrixUnlockTipDay = Utils.DateToNumeralDay(System.DateTime.Now);
			if(null != SpiritsController.Instance())
				SpiritsController.Instance().FreshTip();
		}
	}

	public void OnClickCloseUnlockMatrix()
	{
		objUnlockMatrix.gameObject.SetActive(false);
	}

	public void UpdateMatrixIcon()
	{
		// Tips are refreshed first, so they update even when the matrix lookups below return
		// early.
		objAddMatrixTip.SetActive(SpiritsData.GetIsTipAddMatrix());
		objLevelUpMatrixTip.SetActive(SpiritsData.GetIsTipLevelUpMatrix());
		objUnlockMatrixTip.SetActive(SpiritsData.GetIsTipMultiMatrix());
		bool isActived = SpiritsData.activeMatrixIDList.Contains(m_curShowMatrixID);
		// The activate button is disabled only for an inactive matrix when the number of active
		// matrices has reached the configured maximum.
		if(!isActived && SpiritsData.activeMatrixIDList.Count >= GlobeVar._GameConfig.m_SpiritsMatrixCountMax)
		{
			btnActiveMatrix.isEnabled = false;
		}
		else
		{
			btnActiveMatrix.isEnabled = true;
		}

		objActiveTopTip.SetActive(isActived);

		labelBtnActive.text = StrDictionary.GetDicByID(SpiritsData.activeMatrixIDList.Contains(m_curShowMatrixID) ? 7549 : 4645);

		// The name and slot count come from the table before the ownership check. A matrix not in
		// matrixMap shows only these and keeps the icons, attributes and arrows from the
		// previously shown matrix.
		Tab_SpiritsMatrix matrixRec = TableManager.GetSpiritsMatrixByID(m_curShowMatrixID, 0);
		if(matrixRec == null)
			return;

		labelMatrixName.text = matrixRec.Name;
		labelMatrixSpiritCount.text = StrDictionary.GetClientDictionaryString("#{3620}",matrixRec.SpiritsCount);

		if(!SpiritsData.matrixMap.ContainsKey(m_curShowMatrixID))
			return;

		SpiritsMatrix matrix = SpiritsData.matrixMap[m_curShowMatrixID];
		if(matrix == null)
			return;

		// For an owned matrix, the slot count is replaced by its own count.
		labelMatrixSpiritCount.text = StrDictionary.GetClientDictionaryString("#{3620}",matrix.spiritsCount);
		ShowMatrixIcon(matrix.spiritsCount);
		for (int i = 0; i<matrix.spiritsIDs.Length; ++i)
		{
			if(i >= iconItems.Length)
				continue;

			int spiritsID = matrix.spiritsIDs[i];
			// Negative or unknown IDs are shown as empty slots with level 0.
			if(spiritsID < 0 || !SpiritsData.spiritsMap.ContainsKey(spiritsID))
			{
				iconItems[i].SetSpiritsData(-1, 0);
			}
			else
			{
				int spiritsLevel = 0;
				if(SpiritsData.spiritsMap.ContainsKey(spiritsID))
				{
					SpiritsInfo info = SpiritsData.spiritsMap[spiritsID];
					spiritsLevel = info.orgLevel;
				}
				iconItems[i].SetSpiritsData(spiritsID, spiritsLevel);
			}
		}

		// activeSkill2 stays true only if every slot up to spiritsCount, capped by the icon count,
		// holds a known spirit. qualityLevel becomes the lowest orgLevel, capped at 12. For
		// example, levels 5, 8 and 3 give 3, and one empty slot makes activeSkill2 false.
		bool activeSkill2 = true;
		int qualityLevel = 12;
		for(int i = 0; i<matrix.spiritsCount; ++i)
		{
			if(i >= iconItems.Length)
				break;

			if(i < matrix.spiritsIDs.Length)
			{
				int spiritsID = matrix.spiritsIDs[i];
				SpiritsInfo info = null;
				if (SpiritsData.spiritsMap.ContainsKey (spiritsID))
						info = SpiritsData.spiritsMap [spiritsID];
				if (info != null)
				{
						if (info.orgLevel < qualityLevel)
								qualityLevel = info.orgLevel;
				}
				else
					activeSkill2 = false;
			}
			else
			{
				activeSkill2 = false;
			}
		}

		// One gray label per table attribute type, showing the value stored on the matrix. Extra
		// labels are hidden.
		for(int i = 0; i<labelMatrixAttr.Length; ++i)
		{
			if(i < matrixRec.getAttrTypeCount())
			{
				labelMatrixAttr[i].gameObject.SetActive(true);
				labelMatrixAttr[i].color = Color.gray;
				labelMatrixAttr[i].text = GlobeVar.GetCombatAttrNameByType(matrixRec.GetAttrTypebyIndex(i)) + "+"
					+ matrix.GetAttrValue(i).ToString();
			}
			else
			{
				labelMatrixAttr[i].gameObject.SetActive(false);
			}
		}

		//进阶属性
		if(activeSkill2)
		{
			// The first N labels are recolored, where N is derived from the lowest spirit level.
			int upLevelMatrixAttrCount = SpiritsData.GetMatrixAttrByLevel(qualityLevel);
			for(int i = 0; i<upLevelMatrixAttrCount; ++i)
			{
				if(i >= labelMatrixAttr.Length)
					break;

				labelMatrixAttr[i].color = new Color(0.55859375f, 0.2421875f, 0.07421875f);
			}
		}

		int rightMaxtrixID = m_curShowMatrixID + 1;
		int leftMatrixID = m_curShowMatrixID - 1;

		objRightArrow.SetActive(SpiritsData.matrixMap.ContainsKey(rightMaxtrixID));
		objLeftArrow.SetActive(SpiritsData.matrixMap.ContainsKey(leftMatrixID));

		labelMatrixCombat.text = ((int)SpiritsData.GetMatrixCombatValue(m_curShowMatrixID)).ToString();

		// Open sub-panels are refreshed so they match the same data.
		if(matrixLevelUpWindow.gameObject.activeSelf)
		{
			matrixLevelUpWindow.UpdateState();
		}

		labelBindYB.text = GameManager.PlayerDataPool.GetMoney_YuanBaoBind().ToString();

		if(objUnlockMatrix.activeSelf)
			UpdateUnlockWindow();

		bool isActiveMultiMatrix = false;

		// The unlock icon is shown only under the same level and config test as the multi-matrix
		// button.
		if(ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_SpiritsMultiMatrixOpenLevel && GlobeVar._GameConfig.m_bOpenSpiritsMultiMatrix)
		{
			isActiveMultiMatrix = true;
			// The icon is grayed when the shown ID is at or past the unlock count but below 3.
			// With an unlock count of 1, IDs 1 and 2 are gray and 0 is normal.
			if(m_curShowMatrixID >= SpiritsData.MatrixUnlockMaxTime && m_curShowMatrixID < 3)
			{
				sprUnlockMatrixIcon.color = GlobeVar.GRAYCOLOR;
			}
			else
			{
				sprUnlockMatrixIcon.color = GlobeVar.NORMALCOLOR;
			}
		}
		objUnlockMatrixIcon.SetActive(isActiveMultiMatrix);
	}

	private void UpdateUnlockWindow()
	{
		// Loops only up to the shortest of the four arrays. Steps below the unlock count are
		// disabled and show the unlocked text, the step equal to it is enabled, and later steps
		// are disabled. Every step not yet unlocked shows its cost.
		for(int index = 0; index < labelUnlockBtn.Length && index < btnUnlock.Length && index < labelUnlockBtnYB.Length && index < objUnlockYBIcon.Length; ++index)
		{
			if(index < SpiritsData.MatrixUnlockMaxTime)
			{
				//已经激活的页
				btnUnlock[index].isEnabled = false;
				labelUnlockBtn[index].text = StrDictionary.GetDicByID(7728);
				labelUnlockBtn[index].gameObject.SetActive(true);
				objUnlockYBIcon[index].gameObject.SetActive(false);
			}
			else
			{
				labelUnlockBtn[index].gameObject.SetActive(false);
				objUnlockYBIcon[index].gameObject.SetActive(true);

				if(index == SpiritsData.MatrixUnlockMaxTime)
				{
					btnUnlock[index].isEnabled = true;
				}
				else
				{
					btnUnlock[index].isEnabled = false;
				}

				// Falls back to 1000 when the step has no table row.
				int cost = 1000;
				Tab_SpiritsMatrixUnlockMulti unlockRec = TableManager.GetSpiritsMatrixUnlockMultiByID(index, 0);
				if(unlockRec != null)
					cost = unlockRec.Cost;
				labelUnlockBtnYB[index].text = cost.ToString();
			}
		}
	}

	public void OnClickMultiMatrixIcon()
	{
		// Chooses the notice with the same test that grays the unlock icon.
		if(m_curShowMatrixID >= SpiritsData.MatrixUnlockMaxTime && m_curShowMatrixID < 3)
		{
			Utils.CentreNotice(7910, false, new object[0]);
		}
		else
		{
			Utils.CentreNotice(7909, false, new object[0]);
		}
	}

	public void  OnClickRecommendView()
	{
		objRecommendView.ShowMatrix(m_curShowMatrixID);
	}

	public void OnClickCloseRecommendView()
	{
		objRecommendView.gameObject.SetActive(false);
	}
}
