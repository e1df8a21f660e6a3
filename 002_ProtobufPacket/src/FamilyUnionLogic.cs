/*
 * The family-union panel. Start fills a member grid from both the player's family and the allied
 * family, and a grid of family records. Each member row passes its FamilyMember to OnMenuClick,
 * which stores it in m_TempMember and toggles the shared action menu. The team, friend, chat and
 * info handlers then act on that stored member and close the menu. Leaving the union requires the
 * chief and a confirmation before CG_FAMILYUNION_LEAVE_PAK is sent. Awake registers a static
 * instance and OnDestroy clears it.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using System.Collections.Generic;
using Network;

public class FamilyUnionLogic : MonoBehaviour
{
	public UILabel			m_MyFamilyName;													// 我的家族名字
	public UILabel			m_UnionFamilyName;												// 联盟家族的名字
	public UILabel			m_MemberCount;													// 成员总人数

	public FamilyMemberListItemLogic	m_MemberListItem;										// 家族成员列表Item
	public UIGrid					m_MemberListGrid;											// 家族成员列表Grid

	public FamilyRecordListItemLogic	m_RecordListItem;											// 家族成员纪录Item
	public UIGrid					m_RecordListGrid;											// 家族成员纪录Grid

	public GameObject				m_MenuPanel;

	/// <summary>
	/// Mirrors whether m_MenuPanel is shown. Every path that hides the panel also resets it.
	/// </summary>
	private bool					m_ShowFlag = false;												// 菜单是否显示
	
	/// <summary>
	/// Set by OnMenuClick. The menu handlers read it without checking, so a row must have been
	/// clicked first.
	/// </summary>
	private FamilyMember 				m_TempMember;

	private static FamilyUnionLogic	m_Instance = null;
	
	public static FamilyUnionLogic Instance()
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

	void Start ()
	{
		InitView();
		InitRecord();
	}

	public void InitView()
	{
		m_MyFamilyName.text = GameManager.PlayerDataPool.FamilyInfo.FamilyName;
		m_UnionFamilyName.text = GameManager.PlayerDataPool.FamilyInfo.UnionFamilyName;

		// The sum of both families' member counts over twice FAMILY_MAX_MEMBER. With 12 and 9
		// members, the text starts with "21/".
		m_MemberCount.text = string.Concat(GameManager.PlayerDataPool.FamilyInfo.FamilyMemberList.Count + GameManager.PlayerDataPool.FamilyInfo.FamilyUnionMemberList.Count, "/", GlobeVar.FAMILY_MAX_MEMBER * 2);

		m_MenuPanel. SetActive(false);
		m_ShowFlag = false;
		// The counter carries over both loops, so allied rows keep numbering after the family's
		// own rows (1000, 1001, and so on) and every row gets a distinct name.
		int i = 0;
		// Clears old rows first, so calling InitView again rebuilds the grid instead of adding
		// duplicates.
		Utils.CleanGrid(m_MemberListGrid.gameObject);
		foreach (KeyValuePair<ulong, FamilyMember> member in GameManager.PlayerDataPool.FamilyInfo.FamilyMemberList)
		{
			GameObject objItem = AssetManager.InstantiateObjToParent(m_MemberListItem.gameObject, m_MemberListGrid.gameObject.transform, (i++ + 1000).ToString());
			if (objItem != null)
			{
				FamilyMemberListItemLogic logic = objItem.GetComponent<FamilyMemberListItemLogic>();
				if (logic != null)
				{
					logic.Init(member.Value, this);
				}
			}
		}

		foreach (KeyValuePair<ulong, FamilyMember> member in GameManager.PlayerDataPool.FamilyInfo.FamilyUnionMemberList)
		{
			GameObject objItem = AssetManager.InstantiateObjToParent(m_MemberListItem.gameObject, m_MemberListGrid.gameObject.transform, (i++ + 1000).ToString());
			if (objItem != null)
			{
				FamilyMemberListItemLogic logic = objItem.GetComponent<FamilyMemberListItemLogic>();
				if (logic != null)
				{
					logic.Init(member.Value, this);
				}
			}
		}

		m_MemberListGrid.Reposition ();
		m_MemberListGrid.repositionNow = true;
	}

	public void InitRecord()
	{
		List<Family.FamilyRecord> recordList = GameManager.PlayerDataPool.FamilyInfo.FamilyRecordList;
		for (int i = 0; i < recordList.Count; i++)
		{
			// Row names are 1000 plus the record's index, in list order.
			GameObject objItem = AssetManager.InstantiateObjToParent(m_RecordListItem.gameObject, m_RecordListGrid.gameObject.transform, (i + 1000).ToString());
			if (objItem != null)
			{
				FamilyRecordListItemLogic logic = objItem.GetComponent<FamilyRecordListItemLogic>();
				if (logic != null)
				{
					logic.Init(recordList[i], this);
				}
			}
		}
	}


	public void OnLeaveUnionClick()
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

		// Only the chief may leave the union. Others get a notice and no confirmation box.
		if(family.FamilyChiefGuid != ObjManager.MainPlayer.GUID)
		{
            Utils.CentreNotice(8256, false);
			return;
		}

		MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(8561), string.Empty, MsgReqLeaveUnionOK);
	}


	/// <summary>
	/// Called by the confirmation box's OK button. The packet carries no data.
	/// </summary>
	public void MsgReqLeaveUnionOK()
	{
		CG_FAMILYUNION_LEAVE_PAK packet = new CG_FAMILYUNION_LEAVE_PAK();
		packet.SendPacket();
	}

    public void ClickHelpInfo()
    {
        HelpTipsController.ShowTips(StrDictionary.GetClientDictionaryString("#{8588}"), string.Empty, null);
    }

	/// <summary>
	/// Always replaces the stored member, even when the click closes the menu. A click on a second
	/// row while the menu is open therefore closes it.
	/// </summary>
	public void OnMenuClick(FamilyMember member)
	{
		m_TempMember = member;
		if (!m_ShowFlag)
		{
			m_MenuPanel.SetActive(true);
			m_ShowFlag = true;
		}
		else
		{
			m_MenuPanel. SetActive(false);
			m_ShowFlag = false;
		}
	}
	
	public void OnTeamClick()
	{
		if( null == ObjManager.MainPlayer || m_TempMember.Guid == ulong.MaxValue || m_TempMember.Guid == ObjManager.MainPlayer.GUID )
		{
			return;
		}
		
		Obj_Player player = ObjManager.FindOtherPlayerInScene(m_TempMember.Guid);
		if (player != null)
		{
			// The same rule as the member menu: join someone in a team, otherwise invite. A member
			// not in the scene is invited.
			if( player.TeamID != -1 )
			{
				ObjManager.MainPlayer.ReqJoinTeam( m_TempMember.Guid );
			}
			else
			{
				ObjManager.MainPlayer.ReqInviteTeam( m_TempMember.Guid, 0 );
			}
		}
		else
		{
			ObjManager.MainPlayer.ReqInviteTeam( m_TempMember.Guid, 0 );
		}
		
		m_MenuPanel.SetActive(false);
		m_ShowFlag = false;
	}
	
	public void OnAddFriendClick()
	{
		if( ObjManager.MainPlayer != null && m_TempMember.Guid != ulong.MaxValue && m_TempMember.Guid != ObjManager.MainPlayer.GUID )
		{
			ObjManager.MainPlayer.ReqAddFriend(m_TempMember.Guid, AddFrienType.RETTYPE_TRYADD, 0, string.Empty);
		}
		
		m_MenuPanel.SetActive(false);
		m_ShowFlag = false;
	}

	/// <summary>
	/// The menu closes at once, while the social UI loads. OnSocialLoaded reads m_TempMember later,
	/// when the load finishes.
	/// </summary>
	public void OnChatClick()
	{
		UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded );
		m_MenuPanel.SetActive(false);
		m_ShowFlag = false;
	}

	private void OnSocialLoaded(bool bSuccess, object param)
	{
		if (!bSuccess) return;
		if (SocialRootController.Instance() != null)
		{
			SocialRootController.Instance().OpenRelation();
            SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;
            SocialRootController.RelationToFriend.Guid = m_TempMember.Guid;
            SocialRootController.RelationToFriend.Profession = m_TempMember.Profession;
            SocialRootController.RelationToFriend.Name = m_TempMember.MemberName;
			SocialRootController.Instance().UpdateRelationPanel();
		}
	}
	
	/// <summary>
	/// Asks the server for the member's role info. Unlike the team and friend handlers, this one
	/// does not exclude the viewer themselves.
	/// </summary>
	public void OnInfoClick()
	{
		if(ObjManager.MainPlayer == null || m_TempMember.Guid == ulong.MaxValue)
		{
			return;
		}

		CG_ASKOTHEROLE_VIEWINFO_PAK packet = new CG_ASKOTHEROLE_VIEWINFO_PAK();
		packet.data.roleguid = m_TempMember.Guid;
		packet.SendPacket();	

		m_MenuPanel.SetActive(false);
		m_ShowFlag = false;
	}
}
