/*
 * Drives the guild list panel. The action buttons it shows depend on the static open type and on
 * whether the player already has a guild. It filters the cached guild previews by a name substring
 * into m_GuildShowList and hands the count to a wrap list, whose row callback binds each
 * GuildListItemLogic and selects row 0. One selected item is tracked at a time, and the join,
 * contact, practice and hatchet buttons all act on it, showing a notice when nothing is selected.
 * Instance() returns the last awakened controller, or null after it is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;

public class GuildListController : MonoBehaviour
{
	/// <summary>
	/// Static so callers can set it before the panel opens. OnEnable reads it to pick the buttons
	/// and OnClickOpenGuildListBtn reads it to pick the destination. INVALID shows no action
	/// buttons at all.
	/// </summary>
	public static GUILD_LIST_OPEN_TYPE m_GuildListOpenType   = GUILD_LIST_OPEN_TYPE.INVALID;

    public ListWrapController m_WrapController;
    public GameObject m_GuildCreateWnd;

	public GameObject   m_QuickJoinGuildBtn;
	public GameObject	m_JoinGuildBtn;
	public GameObject	m_OpenGuildListBtn;
	public GameObject	m_CreateGuildBtn;
	public GameObject	m_GuildWarPracticeBtn;
	public GameObject	m_GuildDigUpTheHatchetBtn;
	public GameObject	m_GuildForceDigUpTheHatchetBtn;
	public UIInput		m_GuildSearchInput;

	/// <summary>
	/// Search throttle: a click less than 2 seconds (by Time.time) after the last accepted search
	/// is ignored.
	/// </summary>
	float	m_fSearchGuildCoolDown	= 2.0f;
	float	m_fLastSearchGuildTime	= 0.0f;
	/// <summary>
	/// True while a non-empty filter is applied. It lets an empty search box clear the filter
	/// instead of raising the empty-input notice.
	/// </summary>
	bool	m_bSearchState			= false;

    List<GuildPreviewInfo> m_GuildShowList = new List<GuildPreviewInfo>();
	GuildListItemLogic		m_CurSelectGuildListItem	= null;

	//与会长联系
	ulong	m_GuildChiefGuid			= ulong.MaxValue;
	/// <summary>
	/// The chief's details are copied here from the selected item because OnSocialLoaded runs
	/// later, as a UI load callback, when the selection may have changed.
	/// </summary>
	int m_GuildChiefProf				= -1;
	string	m_GuildChiefName			= string.Empty;

    private static GuildListController m_Instance;
    public static GuildListController Instance()
    {
        return m_Instance;
    }

    /// <summary>
    /// If the main player marks the list as needing a request, the list is requested from the
    /// server; otherwise rows are rebuilt from the cached list. With no main player, nothing is
    /// loaded.
    /// </summary>
    void Start()
    {
		if ( null != ObjManager.MainPlayer )
		{
			if ( ObjManager.MainPlayer.NeedRequestGuildList )
			{
				ObjManager.MainPlayer.ReqGuildList();
			}
			else
			{
				UpdateGuildListData();
			}
		}
    }


    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
        NewGuide.NewGuid_CloseGuildMisGuide();
    }

	void OnEnable()
    {
		// Every button is hidden first, so each open type below only turns on what it needs.
		m_QuickJoinGuildBtn.SetActive(false);
		m_JoinGuildBtn.SetActive(false);
		m_OpenGuildListBtn.SetActive(false);
		m_CreateGuildBtn.SetActive(false);
		m_GuildWarPracticeBtn.SetActive(false);
		m_GuildDigUpTheHatchetBtn.SetActive(false);
		m_GuildForceDigUpTheHatchetBtn.SetActive(false);

		if ( GUILD_LIST_OPEN_TYPE.COMMON == m_GuildListOpenType )
		{
			if ( GameManager.PlayerDataPool.IsHaveGuild() )
			{
				m_OpenGuildListBtn.SetActive(true);
			}
			else
			{
				m_QuickJoinGuildBtn.SetActive(true);
				m_JoinGuildBtn.SetActive(true);
				m_CreateGuildBtn.SetActive(true);
			}
		}
		else if ( GUILD_LIST_OPEN_TYPE.OTHER == m_GuildListOpenType )
		{
			if ( GameManager.PlayerDataPool.IsHaveGuild() )
			{
				m_OpenGuildListBtn.SetActive(true);
			}
			else
			{
				m_QuickJoinGuildBtn.SetActive(true);
				m_JoinGuildBtn.SetActive(true);
				m_CreateGuildBtn.SetActive(true);
			}


			// In OTHER mode the hatchet button depends on the force-hatchet config flag. In
			// GUILDWAR mode below, it shows whenever a main player exists, and the flag controls
			// the force button instead.
			if( null != ObjManager.MainPlayer && GlobeVar._GameConfig.m_bOpenForceGuildDigUpTheHatchet )
			{
				m_GuildDigUpTheHatchetBtn.SetActive(true);
			}
		}
		else if ( GUILD_LIST_OPEN_TYPE.GUILDWAR == m_GuildListOpenType )
		{
			if ( null != ObjManager.MainPlayer )
			{
				m_GuildWarPracticeBtn.SetActive(true);
			}

			if( null != ObjManager.MainPlayer )
			{
				m_GuildDigUpTheHatchetBtn.SetActive(true);
				if( GlobeVar._GameConfig.m_bOpenForceGuildDigUpTheHatchet )
				{
					m_GuildForceDigUpTheHatchetBtn.SetActive(true);
				}
			}

			if ( GameManager.PlayerDataPool.IsHaveGuild() )
			{
				m_OpenGuildListBtn.SetActive(true);
			}
		}	

		
		// Only the search state is reset here; rows keep whatever filter they were last built
		// with.
		m_bSearchState = false;
    }

	/// <summary>
	/// Every string contains the empty key, so this shows all guilds except those whose GUID is
	/// ulong.MaxValue.
	/// </summary>
	public void UpdateGuildListData()
	{
		OnLoadGuildListItem(string.Empty);
	}

	public void UpdateGuildPreserveDate()
	{
		// Refreshes only the reserved marker on rows already under this object, without rebuilding
		// them. Unlike InitGuildListItem, it does not check whether the player has a guild.
		GuildListItemLogic[] ItemList = gameObject.GetComponentsInChildren<GuildListItemLogic>();
		for ( int i = 0; i < ItemList.Length; ++i )
		{
			if ( null == ItemList[i] )
			{
				continue;
			}

			if ( null != GameManager.PlayerDataPool.GuildInfo.PreserveGuildList && GameManager.PlayerDataPool.GuildInfo.PreserveGuildList.Contains(ItemList[i].PreviewInfo.GuildGuid) )
			{
				ItemList[i].m_HasJoin.SetActive(true);
			}
			else
			{
				ItemList[i].m_HasJoin.SetActive(false);
			}
		}
	}

    /// <summary>
    /// Keeps each entry whose GUID is not ulong.MaxValue and whose name contains szKey as an
    /// ordinal, case-sensitive substring. For example, the key "Dragon" keeps "RedDragon" but not
    /// "dragon". A missing wrap controller skips everything, including the cached list rebuild.
    /// </summary>
    void OnLoadGuildListItem(string szKey)
    {
		if (null == m_WrapController)
			return;

        m_GuildShowList.Clear();
        foreach (GuildPreviewInfo info in GameManager.PlayerDataPool.guildList.GuildInfoList)
        {
            if (ulong.MaxValue == info.GuildGuid)
                continue;

            if (info.GuildName.Contains(szKey) )
            {
                m_GuildShowList.Add(info);
            }
        }
        int cnt = m_GuildShowList.Count;
        m_WrapController.InitList(cnt, OnUpdateGuildListItem,true);		//默认打开第一个

        // The not-found notice appears only for a non-empty key; an empty unfiltered list is shown
        // silently.
        if ( szKey.Length > 0 &&
			 0 == m_GuildShowList.Count )
        {
			Utils.CentreNotice(3037, false);
        }
    }

	//默认选择第一个
	void OnUpdateGuildListItem(GameObject item,int index)
    {
		// Binds row index to m_GuildShowList[index] and displays index+1, so row 0 shows 1.
		// Indices outside the list leave the row untouched. Row 0 is selected through
		// OnSelectItem, so if the same item object was already the selection, it is deselected
		// instead.
		if (null == item)
			return;

		GuildListItemLogic itemlogic = item.GetComponent<GuildListItemLogic>();
		if (null == itemlogic)
			return;

		if (0 <= index && index < m_GuildShowList.Count)
        {
			itemlogic.InitGuildListItem(index + 1,m_GuildShowList[index]);
			itemlogic.SetParent(this);
			if ( 0 == index )
			{
				OnSelectItem(itemlogic);
			}
        }
    }

    public void OnClickSearchGuildBtn()
    {
		// Clicks inside the cooldown are dropped silently, even with empty input.
		if ( Time.time - m_fLastSearchGuildTime < m_fSearchGuildCoolDown )
		{
			return;
		}

		string szSearch = m_GuildSearchInput.value;
        if (!m_bSearchState)
        {
			if ( szSearch.Length <= 0 )
			{
				Utils.CentreNotice(3036, false);		//输入不能为空
				return;
			}
            m_bSearchState = true;

        }
        else
        {
			if ( szSearch.Length <= 0 )
			{
				m_bSearchState = false;
			}
        }

		// The timestamp is set only for searches that reach the reload, so a rejected empty search
		// does not start the cooldown.
		m_fLastSearchGuildTime = Time.time;
		OnLoadGuildListItem(szSearch);
    }

	public void OnClickContactChiefBtn()
	{
		if ( null == m_CurSelectGuildListItem )
		{
			Utils.CentreNotice(1082, false);	//未选择公会
			return;
		}
		
		m_GuildChiefGuid = m_CurSelectGuildListItem.PreviewInfo.GuildChiefGuid;
		m_GuildChiefProf = m_CurSelectGuildListItem.PreviewInfo.GuildChiefProfession;
		m_GuildChiefName = m_CurSelectGuildListItem.PreviewInfo.GuildChiefName;

		if ( null != ObjManager.MainPlayer &&
			 ObjManager.MainPlayer.GUID == m_GuildChiefGuid )	//自己不能联系自己
		{
			Utils.CentreNotice("#{3602}", false);
			return;
		}

		//社交面板
		UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded);
	}

	/// <summary>
	/// Does nothing if loading failed or no social controller exists. Otherwise it switches to the
	/// relation view, sets the static entry type and the static RelationToFriend target from the
	/// copied chief fields, then refreshes the panel so it picks them up.
	/// </summary>
	public void OnSocialLoaded( bool bSuccess, object param )
	{
		if ( ! bSuccess )
		{
			return;
		}

		if ( null != SocialRootController.Instance() )
		{
			//切换到社会关系面板							
			SocialRootController.Instance().OpenRelation();

			//进入关系页面之前，先设置将要打开的关系类型标识
			SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;

			//设置好将要通过社交面板联系的对象
			Relation RelationToChief = new Relation();

			SocialRootController.RelationToFriend.Guid = m_GuildChiefGuid;
			SocialRootController.RelationToFriend.Profession = m_GuildChiefProf;
			SocialRootController.RelationToFriend.Name = m_GuildChiefName;

			//重新刷新面板，确保此时是打开的
			SocialRootController.Instance().UpdateRelationPanel();

		}
	}

    public void OnClickCreateGuildBtn()
    {
        m_GuildCreateWnd.SetActive(true);
    }

	public void OnClickQuickJoinBtn()
	{
		if ( null != ObjManager.MainPlayer )
		{
			ObjManager.MainPlayer.ReqQuickJoinGuild();
		}
	}

	public void OnClickJoinGuildBtn()
	{
		if ( null != ObjManager.MainPlayer )
		{
			if ( null == m_CurSelectGuildListItem )
			{
				Utils.CentreNotice(1082, false);	//未选择公会
				return;
			}

			GuildPreviewInfo pInfo = m_CurSelectGuildListItem.PreviewInfo;
			// A selected row with the unset GUID is ignored without any notice.
			if ( pInfo.GuildGuid != ulong.MaxValue )
			{
				ObjManager.MainPlayer.ReqJoinGuild(pInfo.GuildGuid);
			}
		}
	}

	public void OnClickOpenGuildListBtn()
	{
		// Does nothing if the player has no guild. GUILDWAR passes "tabGuildWar" so that
		// OnGuildInfoOpen can switch tabs once the guild panel loads; OTHER and COMMON open the
		// panel with no parameter. OnClose then resets the open type to INVALID.
		if ( GameManager.PlayerDataPool.IsHaveGuild() )
		{
			if ( GUILD_LIST_OPEN_TYPE.GUILDWAR == m_GuildListOpenType )
			{
				UIManager.CloseUI(UIInfo.GuildListRoot);

				UIManager.ShowUI(UIInfo.GuildRoot, OnGuildInfoOpen, "tabGuildWar");
			}
			else if ( GUILD_LIST_OPEN_TYPE.OTHER == m_GuildListOpenType )
			{
				UIManager.CloseUI(UIInfo.GuildListRoot);

				UIManager.ShowUI(UIInfo.GuildRoot);
			}
			else if ( GUILD_LIST_OPEN_TYPE.COMMON == m_GuildListOpenType )
			{
				UIManager.CloseUI(UIInfo.GuildListRoot);

				UIManager.ShowUI(UIInfo.GuildRoot);
			}

			OnClose();
		}
	}

	/// <summary>
	/// A failed load, a non-string param, or a missing guild controller leaves the guild panel's
	/// tab unchanged.
	/// </summary>
	public void OnGuildInfoOpen( bool bSuccess, object param )
	{
		if ( ! bSuccess )
		{
			return;
		}

		//筛选类型只能是string
		if ( typeof(string) != param.GetType() )
		{
			return;
		}


		if ( null == GuildController.Instance() )
		{
			return;
		}
		
		//如果检查条件正式通过，修改公会面板的标签页显示
		GuildController.Instance().m_TabGuildController.ChangeTab( param as string );

	}

	public void OnClickPracticeBtn()
	{
		// Checks run in this order: a selection exists, the GUID is not unset (fails silently),
		// and the guild is not the player's own. Only after all three pass is the request sent,
		// and only if a main player exists.
		if ( null == m_CurSelectGuildListItem )
		{
			Utils.CentreNotice(1082, false);	//未选择公会
			return;
		}

		if ( m_CurSelectGuildListItem.PreviewInfo.GuildGuid == ulong.MaxValue )
		{
			return;
		}
		if ( m_CurSelectGuildListItem.PreviewInfo.GuildGuid == GameManager.PlayerDataPool.GuildInfo.GuildGuid )
		{
			Utils.CentreNotice(2969, false);	//不能与本工会打切磋
			return;
		}

		if( null != ObjManager.MainPlayer )
		{
			ObjManager.MainPlayer.ReqGuildWarPractice(m_CurSelectGuildListItem.PreviewInfo.GuildGuid);
		}
	}

	public void OnClickDigUpTheHatchetBtn()
	{
		if ( null == m_CurSelectGuildListItem )
		{
			Utils.CentreNotice(1082, false);	//未选择公会
			return;
		}
		// The authority check runs only when a main player exists. Without one, the later checks
		// still run, but the final request is skipped.
		if ( null != ObjManager.MainPlayer && 
			 ! GameManager.PlayerDataPool.GuildInfo.IsHaveAuthority(ObjManager.MainPlayer.GUID,(int)GUILD_AUTHORITY.GUILD_AUTHORITY_GUILDWAR) )
		{
			Utils.CentreNotice(5261, false);//权限不够
			return;
		}
		if ( m_CurSelectGuildListItem.PreviewInfo.GuildGuid == ulong.MaxValue )
		{
			return;
		}
		if ( m_CurSelectGuildListItem.PreviewInfo.GuildGuid == GameManager.PlayerDataPool.GuildInfo.GuildGuid )
		{
			Utils.CentreNotice(2969, false);	//不能与本工会打切磋
			return;
		}
		
		if( null != ObjManager.MainPlayer )
		{
			ObjManager.MainPlayer.ReqGuildDigUpTheHatchet(m_CurSelectGuildListItem.PreviewInfo.GuildGuid,m_CurSelectGuildListItem.PreviewInfo.GuildName);
		}
	}

	/// <summary>
	/// Same checks as OnClickDigUpTheHatchetBtn; only the request that is sent differs.
	/// </summary>
	public void OnClickForceDigUpTheHatchetBtn()
	{
		if ( null == m_CurSelectGuildListItem )
		{
			Utils.CentreNotice(1082, false);	//未选择公会
			return;
		}
		if ( null != ObjManager.MainPlayer && 
			 ! GameManager.PlayerDataPool.GuildInfo.IsHaveAuthority(ObjManager.MainPlayer.GUID,(int)GUILD_AUTHORITY.GUILD_AUTHORITY_GUILDWAR) )
		{
			Utils.CentreNotice(5261, false);//权限不够
			return;
		}
		if ( m_CurSelectGuildListItem.PreviewInfo.GuildGuid == ulong.MaxValue )
		{
			return;
		}
		if ( m_CurSelectGuildListItem.PreviewInfo.GuildGuid == GameManager.PlayerDataPool.GuildInfo.GuildGuid )
		{
			Utils.CentreNotice(2969, false);	//不能与本工会打切磋
			return;
		}
		
		if( null != ObjManager.MainPlayer )
		{
			ObjManager.MainPlayer.ReqForceGuildDigUpTheHatchet(m_CurSelectGuildListItem.PreviewInfo.GuildGuid, m_CurSelectGuildListItem.PreviewInfo.GuildName);
		}
	}


	public void OnClose()
	{
		// Resetting the type means a later open without setting it shows no action buttons.
		m_GuildListOpenType = GUILD_LIST_OPEN_TYPE.INVALID;

		UIManager.CloseUI(UIInfo.GuildListRoot);
	}

    public void OnCloseGuildCreateWnd()
    {
        m_GuildCreateWnd.SetActive(false);
    }

	/// <summary>
	/// Clicking the current item again deselects it and leaves nothing selected. Clicking another
	/// item moves the highlight to it.
	/// </summary>
	public void OnSelectItem(GuildListItemLogic item)
	{
		if ( item == m_CurSelectGuildListItem )	//点击了自身
		{
			m_CurSelectGuildListItem.SetSelectState(false);
			m_CurSelectGuildListItem = null;
		}
		else
		{
			if ( null != m_CurSelectGuildListItem )	//之前选中过物品
			{
				m_CurSelectGuildListItem.SetSelectState(false);
			}

			m_CurSelectGuildListItem = item;
			item.SetSelectState(true);
		}
	}
}
