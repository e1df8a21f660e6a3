/*
 * Runs the profession-change wizard. Step1 picks a profession; step 2 lists the preconditions and
 * then a verify view; step 3 shows the current profession and equipped gear; step 4 hands over to
 * ChangeProfessionStep3. The panels are GameObjects switched on and off, and which one is active
 * is the wizard's only state apart from the one-time condition check. Step1 reaches this object
 * through the static Instance, which is set on enable and cleared on disable.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Games.Mission;

public class ChangeProfession : MonoBehaviour 
{
	private static ChangeProfession m_Instance = null;
	public static ChangeProfession Instance()
	{
		return m_Instance;
	}

	/// <summary>
	/// Each value is an index into m_ConditionOk and m_ConditionFail, so the element at that index
	/// is the marker for that condition. ECon_Max falls to the default case.
	/// </summary>
	public enum EConditionType
	{
		ECon_Level = 0,
		ECon_CD,
		ECon_PVP,
		ECon_Mis,
		ECon_Equip,
		ECon_Back,
		ECon_Max,
	}

	/// <summary>
	/// Times are stored as hour*100+minute and compared with the server time, which ConditionVerify
	/// builds the same way.
	/// </summary>
	private const int mHeptaBeginTime = 1955;
	private const int mHeptaEndTime = 2110;

	private const int mMinBackPackSpace = 6;

	// step 1
	public ChangeProfessionStep1 m_Step1;
	// step 2
	public GameObject m_Step2;
	public GameObject m_ConditionObj;
	public GameObject m_VerifyObj;
	public GameObject[] m_ConditionOk;
	public GameObject[] m_ConditionFail;
	// step 4.2
	public GameObject m_Step3;
	public KnapsackItem[] m_Step3Equip;
	public UILabel m_Step3CurPro;

	// step 5
	public ChangeProfessionStep3 m_Step4;

	private bool mIsStep2Init = false;

	// Use this for initialization
	void OnEnable () 
	{
		m_Instance = this;

		m_Step1.gameObject.SetActive(true);
		m_Step2.SetActive(false);
		m_Step3.SetActive(false);
		m_Step4.gameObject.SetActive(false);
	}

	void OnDisable()
	{
		m_Instance = null;

		// Disabling the window also removes Step1's preview model by its name.
		if(m_Step1 != null)
		{
			m_Step1.DestroyFakeObj();
		}
	}

	public void OnClickClooseWindow()
	{
		UIManager.CloseUI(UIInfo.ChangeProfessionRoot);
	}

	public void ShowStep2()
	{
		m_Step2.SetActive(true);
		m_ConditionObj.SetActive(true);
		m_VerifyObj.SetActive(false);
		// Conditions are evaluated only on the first ShowStep2 call for this component. The
		// markers are not refreshed on later visits, even after the window is reopened, because
		// OnEnable does not reset the flag.
		if(!mIsStep2Init)
		{
			for(int index = 0; index < m_ConditionOk.Length && index < m_ConditionFail.Length; index++)
			{
				ConditionVerify(index);
			}
			mIsStep2Init = true;
		}
	}

	public void OnClickDescription()
	{
		Utils.HelpTips(8110);
	}

	public void OnClickPreToStep1()
	{
		// Back goes from the verify view to the condition view first, and only from the condition
		// view back to Step1.
		if(!m_ConditionObj.activeSelf)
		{
			m_VerifyObj.SetActive(false);
			m_ConditionObj.SetActive(true);
		}else
		{
			m_Step2.SetActive(false);
			m_Step1.gameObject.SetActive(true);
		}
	}

	public void OnClickNextToStep3()
	{
		if(m_ConditionObj.activeSelf)
		{
			// Every OK marker must be active to move on. A single failed condition shows a notice
			// and keeps the condition view open.
			for(int index = 0; index < m_ConditionOk.Length; index++)
			{
				if(!m_ConditionOk[index].activeSelf)
				{
					Utils.CentreNotice(8444);
					return;
				}
			}
			m_ConditionObj.SetActive(false);
			m_VerifyObj.SetActive(true);
		}
		else if(m_VerifyObj.activeSelf)
		{
			m_Step2.SetActive(false);
			m_Step3.SetActive(true);
			if(ObjManager.MainPlayer != null)
			{
				m_Step3CurPro.text = Utils.GetProfessionName(ObjManager.MainPlayer.Profession);
			}
			ItemPack equippack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_EQUIPPACK);
			// Shows at most slots 0 to 5, and also stops at the pack size or the number of widgets
			// if either is smaller.
			for(int index = 0; index < equippack.ContainerSize && index <= 5 && index < m_Step3Equip.Length; index++)
			{
				Item item = equippack.GetItem(index) as Item;
				if(item != null && item.IsValid())
				{
					m_Step3Equip[index].Init_Item(item, ShowEquipTips, false);
				}else
				{
					m_Step3Equip[index].Init_Empty();
				}
			}
		}
	}

	public void OnClickPreToStep2()
	{
		m_Step3.SetActive(false);
		m_Step2.SetActive(true);
	}

	public void OnClickNextToStep4()
	{
		m_Step3.SetActive(false);
		m_Step4.gameObject.SetActive(true);
	}

	private void ShowEquipTips(Item equip)
	{
		if(equip != null)
		{
			EquipTipsController.ShowEquipTooltip(equip);
		}
	}

	private void ConditionVerify(int index)
	{
		if(index < 0 || index >= m_ConditionOk.Length)
		{
			return;
		}
		switch(index)
		{
		case (int)EConditionType.ECon_Level:
			if(ObjManager.MainPlayer == null)
			{
				return;
			}
			if(ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_nChangeProMinLevel)
			{
				m_ConditionOk[index].SetActive(false);
				m_ConditionFail[index].SetActive(true);
			}else
			{
				m_ConditionOk[index].SetActive(true);
				m_ConditionFail[index].SetActive(false);
			}
			break;
		case (int)EConditionType.ECon_CD:
			// Fails while the last change time plus the cooldown is at or past the server time.
			// With a last change at 1000, a cooldown of 600 and server time 1500, the sum 1600 >=
			// 1500, so it fails until server time passes 1600.
			if(PlayerCommonData.GetCommonData64(COMMONDATA64.CD64_CHANGE_PROFESSION_TIME) + GlobeVar._GameConfig.m_nChangeProCD >= GameManager.ServerAnsiTime)
			{
				m_ConditionOk[index].SetActive(false);
				m_ConditionFail[index].SetActive(true);
			}else
			{
				m_ConditionOk[index].SetActive(true);
				m_ConditionFail[index].SetActive(false);
			}
			break;
		case (int)EConditionType.ECon_PVP:
			System.DateTime now = Utils.GetServerDateTime();
			// DayOfWeek 1 is Monday. At 20:30 server time, serverTime is 2030, which lies inside
			// 1955..2110, so the condition fails and returns at once. Outside the window the OK
			// result only stands until the big-world PvP check below overwrites it.
			int serverdate = System.Convert.ToInt32(now.DayOfWeek);
			if(serverdate == 1)
			{
				int serverTime = now.Hour*100+now.Minute;
				if(serverTime >= mHeptaBeginTime && serverTime <= mHeptaEndTime)
				{
					m_ConditionOk[index].SetActive(false);
					m_ConditionFail[index].SetActive(true);
					return;
				}else
				{
					m_ConditionOk[index].SetActive(true);
					m_ConditionFail[index].SetActive(false);
				}
			}
			if(BigWorldPVPData.IsInBWPvPPreTime() || BigWorldPVPData.IsInBWPvPFinal())
			{
				m_ConditionOk[index].SetActive(false);
				m_ConditionFail[index].SetActive(true);
			}else
			{
				m_ConditionOk[index].SetActive(true);
				m_ConditionFail[index].SetActive(false);
			}
			break;
        case (int)EConditionType.ECon_Mis:
            if (!MissionManager.IsMisDone(836))
            {
                m_ConditionOk[index].SetActive(false);
                m_ConditionFail[index].SetActive(true);
            }
            else
            {
                m_ConditionOk[index].SetActive(true);
                m_ConditionFail[index].SetActive(false);
            }
            break;
		case (int)EConditionType.ECon_Equip:
			ItemPack equippack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_EQUIPPACK);
			for(int i = 0; i < equippack.ContainerSize; i++)
			{
				// Every equipment slot except index 9 must hold a valid item.
				if(i != 9)
				{
					Item item = equippack.GetItem(i);
					if(item == null || !item.IsValid())
					{
						m_ConditionOk[index].SetActive(false);
						m_ConditionFail[index].SetActive(true);
						return;
					}
				}
			}
			m_ConditionOk[index].SetActive(true);
			m_ConditionFail[index].SetActive(false);
			break;
		case (int)EConditionType.ECon_Back:
			// Requires at least mMinBackPackSpace (6) free backpack slots.
			if(GameManager.PlayerDataPool.BackPack.GetEmptySize() < mMinBackPackSpace)
			{
				m_ConditionOk[index].SetActive(false);
				m_ConditionFail[index].SetActive(true);
			}else
			{
				m_ConditionOk[index].SetActive(true);
				m_ConditionFail[index].SetActive(false);
			}
			break;
		default:
			break;
		}
	}
}
