/*
 * A panel for the family's recruitment settings. InitView copies the saved settings into local
 * working state (recruitCombatValue, professionValue and the open toggle) and shows them beside
 * the current members' combat range and professions. AddCombat, DecCombat and the profession
 * toggles edit only that local state, and only for the chief. On_OffChange and SaveRecuit check it
 * and open a confirmation box. On OK, sendRecruitPacket(1) sends the edited values. SendToGuild
 * and SendToWorld instead send types 2 and 3 with the settings saved on the server. Awake
 * registers a static instance and OnDestroy clears it.
 */
using UnityEngine;
using System.Collections.Generic;
using Network;

public class FamilyRecruitLogic : MonoBehaviour
{
	//每次增减多少战力
	private const int changeOnce = 500000;
	public UILabel m_maxCombat;
	public UILabel m_minCombat;
	public UILabel m_missingPro;
	public UIToggle m_on_off;
	public UILabel m_needCombat;
	public UILabel m_needPro;
	public UILabel m_combatLabel;
	public UIToggle[] m_profession;
	public GameObject m_panel;
	public UISprite m_OnOff_SP;
	/// <summary>
	/// Set from the toggle by On_OffChange once at least one profession is chosen. It stays false
	/// until then, and SaveRecuit reads it to pick the confirmation text.
	/// </summary>
	private bool openRecruit;
	private int recruitCombatValue;
	/// <summary>
	/// One flag per profession, in the same order as GetProfessionString. Its length of 5 is also
	/// the length of the list sent in a type 1 packet.
	/// </summary>
	private bool[] professionValue = new bool[5];
	private bool openFlag = true;
	/// <summary>
	/// True means the next SendRecruit call opens the send panel, and false means it closes it.
	/// </summary>
	private bool sendFlag = true;


	private static FamilyRecruitLogic m_Instance = null;
	
	public static FamilyRecruitLogic Instance()
	{
		return m_Instance;
	}
	
	void Awake()
	{
		m_Instance = this;
	}

	void OnDestroy()
	{
		m_Instance = null;
	}

	void Start()
	{
		InitView();
	}


	public void InitView()
	{
		//设置需要的战力
		m_needCombat.text = "" + GameManager.PlayerDataPool.FamilyInfo.RecuitCombat;
		//设置当前可招人员战力
		List<int> combatList = GameManager.PlayerDataPool.FamilyInfo.SortMemberListByCombat(GameManager.PlayerDataPool.FamilyInfo.FamilyMemberList);
		// Index 0 is shown as the maximum and the last entry as the minimum, so this relies on the
		// sorted list being highest first. An empty family shows 0 for both.
		m_maxCombat.text = "" + (combatList.Count > 0 ? combatList[0] : 0);
		m_minCombat.text = "" + (combatList.Count > 0 ? combatList[combatList.Count - 1] : 0);
		//设置修改时的战力
		recruitCombatValue = GameManager.PlayerDataPool.FamilyInfo.RecuitCombat;
		m_combatLabel.text = "" + recruitCombatValue;
		//设置需要的职业
		List<bool> needProList = GameManager.PlayerDataPool.FamilyInfo.RecuitProfessionList;
		m_needPro.text = GetProfessionString(needProList);
		//设置当前都有的职业
		m_missingPro.text = GetProfessionString(GameManager.PlayerDataPool.FamilyInfo.ProfessionList);
		//设置修改时的职业
		for (int i = 0; i < needProList.Count && i < m_profession.Length && i < professionValue.Length; i++)
		{
			if (m_profession[i] != null)
			{
				m_profession[i].value = needProList[i];
				professionValue[i] = needProList[i];
			}
		}
		//设置开关状态
		openFlag = m_on_off.value != GameManager.PlayerDataPool.FamilyInfo.OpenRecuit;
		m_on_off.value = GameManager.PlayerDataPool.FamilyInfo.OpenRecuit;
		SetOnOffPic(GameManager.PlayerDataPool.FamilyInfo.OpenRecuit);

		m_panel.SetActive(false);
	}


	public void SetOnOffPic(bool value)
	{
		if(value)
		{
			m_OnOff_SP.spriteName = "07";
		}
		else
		{
			m_OnOff_SP.spriteName = "06";
		}
	}

	/// <summary>
	/// Joins, with no separator, the names of the professions whose flag is true among the first
	/// five entries. For example, true, false, true gives text 155 followed by text 157. An empty
	/// list gives an empty string.
	/// </summary>
	public string GetProfessionString(List<bool> list)
	{
		string info = string.Empty;
		for (int i = 0; i < 5 && i < list.Count; i++)
		{
			if (list[i]) 
			{
				switch(i)
				{
				case 0:
					info += StrDictionary.GetDicByID(155);
					break;
				case 1:
					info += StrDictionary.GetDicByID(156);
					break;
				case 2:
					info += StrDictionary.GetDicByID(157);
					break;
				case 3:
					info += StrDictionary.GetDicByID(158);
					break;
				case 4:
					info += StrDictionary.GetDicByID(8045);
					break;
				default:
					break;
				}
			}
		}
		return info;
	}

	
	/// <summary>
	/// The same guard chain as the other editors: a player, a family, a real family guid and the
	/// chief. No upper limit is applied, and nothing is sent until saved.
	/// </summary>
	public void AddCombat()
	{
		if(null == ObjManager.MainPlayer)
		{
			return;
		}
		Family family = GameManager.PlayerDataPool.FamilyInfo;
		if (family == null)
		{
			return;
		}
		
		if(family.FamilyGuid == ulong.MaxValue)
		{
			return;
		}
		
		if(family.FamilyChiefGuid != ObjManager.MainPlayer.GUID)
		{
			Utils.CentreNotice(8256,false);
			return;
		}
		recruitCombatValue += changeOnce;
		m_combatLabel.text = "" + recruitCombatValue;
	}
	
	public void DecCombat()
	{
		if(null == ObjManager.MainPlayer)
		{
			return;
		}
		Family family = GameManager.PlayerDataPool.FamilyInfo;
		if (family == null)
		{
			return;
		}
		
		if(family.FamilyGuid == ulong.MaxValue)
		{
			return;
		}
		
		if(family.FamilyChiefGuid != ObjManager.MainPlayer.GUID)
		{
			Utils.CentreNotice(8256,false);
			return;
		}
		
		// Clamped at zero, so 300000 minus 500000 shows 0 rather than -200000.
		recruitCombatValue -= changeOnce;
		if (recruitCombatValue < 0)
		{
			recruitCombatValue = 0;
		}
		m_combatLabel.text = "" + recruitCombatValue;
	}

	/// <summary>
	/// For anyone but the chief this returns quietly, so professionValue keeps its old flags
	/// whatever the toggles now show.
	/// </summary>
	public void OnProfessionChange()
	{
		if(null == ObjManager.MainPlayer)
		{
			return;
		}
		Family family = GameManager.PlayerDataPool.FamilyInfo;
		if (family == null)
		{
			return;
		}
		
		if(family.FamilyGuid == ulong.MaxValue)
		{
			return;
		}
		
		if(family.FamilyChiefGuid != ObjManager.MainPlayer.GUID)
		{
			return;
		}
		
		for (int i = 0; i < m_profession.Length && i < professionValue.Length; i++)
		{
			professionValue[i] = m_profession[i].value;
		}
	}
	
	public void On_OffChange()
	{
		if(null == ObjManager.MainPlayer)
		{
			return;
		}
		Family family = GameManager.PlayerDataPool.FamilyInfo;
		if (family == null)
		{
			return;
		}
		
		if(family.FamilyGuid == ulong.MaxValue)
		{
			return;
		}

		// Recruitment needs at least one profession. With every flag false, the notice is shown
		// and nothing else happens.
		bool mark = true;
		for (int i = 0; i < professionValue.Length; i++)
		{
			if (professionValue[i])
			{
				mark = false;
			}
		}
		if (mark)
		{
			Utils.CentreNotice(8260, false);
			return;
		}
		
		openRecruit = m_on_off.value;
		// openFlag swallows the call the toggle makes when InitView changes its value; that must
		// not open a confirmation box.
		if (openFlag)
		{
			openFlag = false;
			return;
		}
		
		SetOnOffPic(openRecruit);
		
		if(family.FamilyChiefGuid != ObjManager.MainPlayer.GUID)
		{
			Utils.CentreNotice(8256,false);
			return;
		}
		// Opening and closing use the same OK callback; only the prompt text differs.
		if (openRecruit)
		{
			MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(8257), string.Empty, MsgReqSaveRecuitOK);
		}
		else
		{
			MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(8259), string.Empty, MsgReqSaveRecuitOK);
		}
	}
	
	/// <summary>
	/// The same checks as On_OffChange, without the toggle handling. It confirms whatever
	/// openRecruit currently holds.
	/// </summary>
	public void SaveRecuit()
	{
		if(null == ObjManager.MainPlayer)
		{
			return;
		}
		Family family = GameManager.PlayerDataPool.FamilyInfo;
		if (family == null)
		{
			return;
		}
		
		if(family.FamilyGuid == ulong.MaxValue)
		{
			return;
		}
		
		if(family.FamilyChiefGuid != ObjManager.MainPlayer.GUID)
		{
			Utils.CentreNotice(8256,false);
			return;
		}
		bool mark = true;
		for (int i = 0; i < professionValue.Length; i++)
		{
			if (professionValue[i])
			{
				mark = false;
			}
		}
		if (mark)
		{
			Utils.CentreNotice(8260, false);
			return;
		}
		if (openRecruit)
		{
			MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(8257), string.Empty, MsgReqSaveRecuitOK);
		}
		else
		{
			MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(8259), string.Empty, MsgReqSaveRecuitOK);
			
		}
	}


	/// <summary>
	/// The OK button always sends the locally edited settings (type 1).
	/// </summary>
	private void MsgReqSaveRecuitOK()
	{
		sendRecruitPacket(1);
	}

	public void SendRecruit()
	{
		if (sendFlag)
		{
			sendFlag = false;
			m_panel.SetActive(true);
		}
		else
		{
			sendFlag = true;
			m_panel.SetActive(false);
		}
	}

	/// <summary>
	/// Checks the open state saved in the family info, not the local toggle, so settings that have
	/// not been saved do not allow sending.
	/// </summary>
	public void SendToGuild()
	{
		m_panel.SetActive(false);
		if (!GameManager.PlayerDataPool.FamilyInfo.OpenRecuit)
		{
			Utils.CentreNotice(8258,false);
			return;
		}
		sendRecruitPacket(2);
	}

	public void SendToWorld()
	{
		m_panel.SetActive(false);
		if (!GameManager.PlayerDataPool.FamilyInfo.OpenRecuit)
		{
			Utils.CentreNotice(8258,false);
			return;
		}
		sendRecruitPacket(3);
	}


	/// <summary>
	/// Type 1 sends the local edits. Any other type resends the stored settings and tags them with
	/// recuitType. The stored profession list is capped at professionValue's length.
	/// </summary>
	public void sendRecruitPacket(int type)
	{
		CG_FAMILYUNION_RECRUIT_PAK packet = new CG_FAMILYUNION_RECRUIT_PAK();
		if (type == 1)
		{
			packet.data.recuitCombat = recruitCombatValue;
			packet.data.openRecuit = openRecruit;
			for (int i = 0; i < professionValue.Length; i++)
			{
				packet.data.recuitProfession.Add(professionValue[i]);
			}
			packet.data.recuitType = type;
		}
		else
		{
			packet.data.recuitCombat = GameManager.PlayerDataPool.FamilyInfo.RecuitCombat;
			packet.data.openRecuit = GameManager.PlayerDataPool.FamilyInfo.OpenRecuit;
			for (int i = 0; i < professionValue.Length && i < GameManager.PlayerDataPool.FamilyInfo.RecuitProfessionList.Count; i++)
			{
				packet.data.recuitProfession.Add(GameManager.PlayerDataPool.FamilyInfo.RecuitProfessionList[i]);
			}
			packet.data.recuitType = type;
		}
		packet.SendPacket();
	}
}
