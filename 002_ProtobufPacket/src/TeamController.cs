/*
 * Runs the team window's four tabs: my team, applicants to my team, nearby players and nearby
 * teams. ShowDefaultTab stores the wanted tab in a static field and opens the window. OnEnable
 * then switches to that tab, and OnDisable resets the field to the team info tab. Each tab change
 * goes through OnTabChanged, which either refreshes a sub-window or clears the shared player list
 * and sends a nearby-list request. Nearby lists arrive through UpdateNearByTeam or
 * UpdateNearByPlayer, and these fill the grid only while the matching tab is still highlighted.
 */
using System;
using System.Linq;
using UnityEngine;
using Games.GlobeDefine;
using ProtobufPacket;

public class TeamController : MonoBehaviour {
 
    /// <summary>
    /// 界面打开的方式
    /// </summary>
    public enum TeamTab
    {   
        /// <summary>
        /// 打开的时候会显示队伍界面
        /// </summary>
        TeamTab_TeamInfo,

        /// <summary>
        /// 打开的时候会显示队伍申请界面
        /// </summary>
        TeamTab_ApplicantInfo,

        /// <summary>
        /// 打开的时候会显示附近玩家
        /// </summary>
        TeamTab_NearPlayer,

        /// <summary>
        /// 打开的时候会显示附近队伍
        /// </summary>
        TeamTab_NearTeam,
    }

    public TabController m_TabController;

    public MyTeamController myTeamWin;
    public JoinTeamController joinTeamWin;
    public GameObject m_PlayerList;
    public GameObject m_PlayerListItem;
    public GameObject playerListGrid;
    public UILabel m_NameTitle;
    public UILabel m_ProTitle;

    //申请
    public UISprite m_nApplicantNum;

    /// <summary>
    /// Tab to select on the next OnEnable. It is static so that the static ShowDefaultTab can set
    /// it before any instance exists.
    /// </summary>
    static TeamTab m_DefaultTab;

    /// 单例 
    static TeamController m_Instance = null;

    public static TeamController Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        // The instance is registered here and cleared in OnDestroy, so Instance() returns null
        // while no window is alive. OnTabChanged is hooked before OnEnable selects the first tab.
        m_Instance = this;
        m_TabController.delTabChanged = OnTabChanged;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        // On every open, the applicant badge is refreshed and the shared player list is hidden.
        // The nearby tabs turn the list back on when they are selected.
        UpdateApplicantNum();

        if (m_PlayerList != null)
        {
            m_PlayerList.SetActive(false);
        }
        if (playerListGrid != null && playerListGrid.GetComponent<UIGrid>() != null)
        {
            playerListGrid.GetComponent<UIGrid>().Reposition();
        }
        ChangeTeamTab(m_DefaultTab);
    }

    /// <summary>
    /// Resetting here means a window opened without ShowDefaultTab starts on the team info tab.
    /// </summary>
    void OnDisable()
    {
        //复位
        m_DefaultTab = TeamTab.TeamTab_TeamInfo;
    }

    public void ChangeTeamTab(TeamTab Tab)
    {
        if (m_TabController == null)
            return;

        // Maps each enum value to a tab object's name. OnTabChanged and both list loaders match on
        // the same strings, so renaming a tab object means changing every one of these places.
        switch (Tab)
        {
            case TeamTab.TeamTab_TeamInfo:
                m_TabController.ChangeTab("MyTeam");
                break;
            case TeamTab.TeamTab_ApplicantInfo:
                m_TabController.ChangeTab("JoinMyTeam");
                break;
            case TeamTab.TeamTab_NearPlayer:
                m_TabController.ChangeTab("NearPlayer");
                break;
            case TeamTab.TeamTab_NearTeam:
                m_TabController.ChangeTab("NearTeam");
                break;
            default:
                break;
        }
    }

    void OnTabChanged(TabButton curButton)
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }

        if (m_TabController.GetHighlightTab() == null)
            return;

        GameObject tab = m_TabController.GetHighlightTab().gameObject;
        if (null == tab)
        {
            return;
        }

        // MyTeam and JoinMyTeam hide the shared list and refresh their own sub-window. The two
        // nearby tabs share one grid: they set its column titles from the string table, clear the
        // old rows and send a fresh request.
        if (tab.name == "MyTeam")
        {
            m_PlayerList.SetActive(false);
            //我的队伍
            if (myTeamWin)
                myTeamWin.UpdateTeamMember();
        }
        else if (tab.name == "JoinMyTeam")
        {
            m_PlayerList.SetActive(false);
            //加入我的队伍
            if (joinTeamWin)
                joinTeamWin.UpdateTeamApplicant();
        }
        else if (tab.name == "NearPlayer")
        {
            UpdateProfTitle(StrDictionary.GetDicByID(342));
            UpdateNameTitle(StrDictionary.GetDicByID(154));
            m_PlayerList.SetActive(true);
            Utils.CleanGrid(playerListGrid);
            ReqNearByPlayer();
        }
        else if (tab.name == "NearTeam")
        {
            UpdateProfTitle(StrDictionary.GetDicByID(5317));
            UpdateNameTitle(StrDictionary.GetDicByID(153));
            m_PlayerList.SetActive(true);
            Utils.CleanGrid(playerListGrid);
            ReqNearByTeam();
        }
    }

    void UpdateNameTitle(string name)
    {
        if (m_NameTitle)
        {
            m_NameTitle.text = name;
        }
    }

    void UpdateProfTitle(string name)
    {
        if ( m_ProTitle)
        {
            m_ProTitle.text = name;
        }
    }

    public void UpdateApplicantNum()
    {
        if (m_nApplicantNum != null)
        {
            // The badge shows whenever the applicant count is above zero and hides at zero.
            m_nApplicantNum.gameObject.SetActive(GameManager.PlayerDataPool.TeamInfo.GetTeamApplicantCount() > 0);
        }
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.Team);
    }

    /// <summary>
    /// The tab is stored before ShowUI so that OnEnable selects it when the window is enabled.
    /// </summary>
    static public void ShowDefaultTab(TeamTab tab)
    {
        m_DefaultTab = tab;
        UIManager.ShowUI(UIInfo.Team, null, null);
    }


    public void UpdateNearByTeam(GC_NEAR_TEAMLIST packet)
    {
        if (packet == null)
            return;

        OnLoadNearByTeamItem(packet);     
    }

    void OnLoadNearByTeamItem(GC_NEAR_TEAMLIST packet)
    {
        if (m_TabController.GetHighlightTab() == null)
            return;

        GameObject tab = m_TabController.GetHighlightTab().gameObject;
        // A list that arrives after the user has left the NearTeam tab is dropped, so it cannot
        // fill the grid while another tab is showing.
        if (null == tab || tab.name != "NearTeam" || null == m_PlayerListItem)
        {
            return;
        }

        Utils.CleanGrid(playerListGrid);

        // The Guid list sets the row count. Each other list is read only where it is long enough,
        // so a shorter list leaves that field unset. Example: 3 guids and 2 names give the third
        // team no name.
        var iCount = packet.Guid.Count;
        for (int i = 0; i < iCount; ++i)
        {
            NearByTeam team = new NearByTeam();
            team.Guid = packet.Guid[i];
            if (i < packet.Name.Count)
                team.Name = packet.Name[i];
            if (i < packet.Level.Count)
                team.Level = packet.Level[i];
            if (i < packet.Prof.Count)
                team.Profession = packet.Prof[i];
            if (i < packet.Com.Count)
                team.Com = packet.Com[i];
            if (i < packet.TeamID.Count)
                team.TeamID = packet.TeamID[i];
            if (i < packet.TeamNum.Count)
                team.TeamCount = packet.TeamNum[i];

            PlayerListItemLogic logic = PlayerListItemLogic.CreateItem(playerListGrid, m_PlayerListItem);
            // A row that fails to be created is skipped, and the loop goes on with the rest.
            if (logic == null)
                continue;

            logic.InitPlayerListItemInfo(team);
        }

        // Lays out the rows once all of them have been added.
        if (playerListGrid != null && playerListGrid.GetComponent<UIGrid>() != null)
        {
            playerListGrid.GetComponent<UIGrid>().Reposition();
        }
    }

    public void UpdateNearByPlayer(GC_NEAR_PLAYERLIST packet)
    {
        if (packet == null)
            return;

        OnLoadNearByPlayerItem(packet);
    }

    void OnLoadNearByPlayerItem(GC_NEAR_PLAYERLIST packet)
    {
        if (m_TabController.GetHighlightTab() == null)
            return;

        GameObject tab = m_TabController.GetHighlightTab().gameObject;
        // Same guard as the team loader, keyed on the NearPlayer tab.
        if (null == tab || tab.name != "NearPlayer" || null == m_PlayerListItem)
        {
            return;
        }

        Utils.CleanGrid(playerListGrid);

        // Same length rule as the team list. Player rows carry no team id or member count.
        var iCount = packet.Guid.Count;
        for (int i = 0; i < iCount; ++i)
        {
            NearByPlayer player = new NearByPlayer();
            player.Guid = packet.Guid[i];
            if (i < packet.Name.Count)
                player.Name = packet.Name[i];
            if (i < packet.Level.Count)
                player.Level = packet.Level[i];
            if (i < packet.Prof.Count)
                player.Profession = packet.Prof[i];
            if (i < packet.Com.Count)
                player.Com = packet.Com[i];          

            PlayerListItemLogic logic = PlayerListItemLogic.CreateItem(playerListGrid, m_PlayerListItem);
            if (logic == null)
                continue;

            logic.InitPlayerListItemInfo(player);
        }

        if (playerListGrid != null && playerListGrid.GetComponent<UIGrid>() != null)
        {
            playerListGrid.GetComponent<UIGrid>().Reposition();
        }
    }
    void ReqNearByPlayer()
    {
        CG_REQ_NEAR_LIST_PAK packet = new CG_REQ_NEAR_LIST_PAK();
        // A value of 1 selects the nearby player list; ReqNearByTeam sends 0 for the team list.
        packet.data.isNearPlayerList = 1;
        packet.SendPacket();
    }

    void ReqNearByTeam()
    {
        CG_REQ_NEAR_LIST_PAK packet = new CG_REQ_NEAR_LIST_PAK();
        packet.data.isNearPlayerList = 0;
        packet.SendPacket();
    }

}
