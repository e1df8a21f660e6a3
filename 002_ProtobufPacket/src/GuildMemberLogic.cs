//  Description :显示公会界面----成员

using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// List row component: InitGuildMemberListItem fills every label from one GuildMember,
/// SetSelectState swaps the background sprite, and OnItemClick passes the click to the
/// GuildMemberLogic given through SetParent, which owns the selection.
/// </summary>
public class GuildMemberListItemLogic : MonoBehaviour
{
    public UISprite m_VIPSprite;
    public UILabel m_MemberNameLabel;
    public UILabel m_MemberLevelLabel;
    public UILabel m_MemberProfLabel;
    public UILabel m_CombatValue;
    public UILabel m_MemberVitalityLabel;
    public UILabel m_MemberJobLabel;
    public UILabel m_MemberJoinGuildWarTimeLabel;
    public UILabel m_MemberStateLabel;
    public UISprite m_BackGroundSprite;
    /// <summary>
    /// The member this row currently shows. Rows are reused by the wrap controller, so this is
    /// overwritten each time the row is bound to a new index. The pop menu reads Guid, Job and
    /// State from it.
    /// </summary>
    private GuildMember m_MemberInfo = null;
    public GuildMember MemberInfo
    {
        get { return m_MemberInfo; }
        set { m_MemberInfo = value; }
    }
    /// <summary>
    /// Set by OnUpdateGuildMemberItem every time the row is bound; while it is null, clicks on the
    /// row do nothing.
    /// </summary>
    private GuildMemberLogic m_Parent = null;
    public void SetParent(GuildMemberLogic parent)
    {
        m_Parent = parent;
    }

    // 刷新公会成员信息
    public void InitGuildMemberListItem( GuildMember member )
    {
        // Stored first because other classes read the member back through MemberInfo after this
        // row is bound.
        m_MemberInfo = member;
        m_VIPSprite.spriteName = VipHelper.GetIconString(member.VIP);
        m_MemberNameLabel.text = m_MemberInfo.MemberName;
        m_MemberProfLabel.text = Obj_Player.GetProfessionNameByID(m_MemberInfo.Profession);
        m_MemberJobLabel.text = GameManager.PlayerDataPool.GuildInfo.GetJobName(m_MemberInfo.Job);
        // CalcSamsara splits the raw level into a samsara count and a level within it. Only nLevel
        // is displayed: it goes through the dictionary format when a samsara is reached and
        // samsara is enabled in config, and as a plain number otherwise.
        int nSamsara = 0, nLevel = 0;
        Utils.CalcSamsara(m_MemberInfo.Level, ref nSamsara, ref nLevel);
        if (nSamsara > 0 && GlobeVar._GameConfig.m_bOpenSamsara) {
            m_MemberLevelLabel.text = StrDictionary.GetClientDictionaryString("#{400}", nLevel);
        } else { 
            m_MemberLevelLabel.text = nLevel.ToString();
        }
        // State 1 shows a fixed dictionary string. Any other value converts LastLogout to a date
        // and passes month and day into the same format used for the guild war date.
        if (m_MemberInfo.State == 1)
            m_MemberStateLabel.text = StrDictionary.GetClientDictionaryString("#{1177}");//在线
        else
        {
            System.DateTime time = Utils.GetAnsiDateTime(member.LastLogout);
            m_MemberStateLabel.text = StrDictionary.GetClientDictionaryString( "#{5816}", time.Month, time.Day);
        }
        m_CombatValue.text = m_MemberInfo.ComBatVal.ToString();
        // Current and historical contribute are passed together into one formatted string.
        m_MemberVitalityLabel.text = StrDictionary.GetClientDictionaryString("#{73}", member.Contribute, member.HistoryContribute);
        // 公会战日期
        if (member.GuildWarJoinTime == 0)
        {
            // A join time of 0 means no join is recorded, so a fixed string is shown instead of
            // turning 0 into a date.
            m_MemberJoinGuildWarTimeLabel.text = StrDictionary.GetClientDictionaryString("#{159}");
        }
        else
        {
            // The stored join time is cast to int for GetAnsiDateTime, then shown as month and day
            // like the logout time.
            System.DateTime joinWarTime = Utils.GetAnsiDateTime((int)member.GuildWarJoinTime);
            m_MemberJoinGuildWarTimeLabel.text = StrDictionary.GetClientDictionaryString("#{5816}", joinWarTime.Month, joinWarTime.Day);
        }

    }

    /// <summary>
    /// Only the sprite name changes. The parent keeps at most one row highlighted by clearing the
    /// previous row before calling this with true.
    /// </summary>
    public void SetSelectState(bool bSelect)
    {
        if (bSelect)
            m_BackGroundSprite.spriteName = "Button03Pus";
        else
            m_BackGroundSprite.spriteName = "Button03Nor";
    }

    /// <summary>
    /// The owning panel decides whether this click selects the row, deselects it, or opens the pop
    /// menu.
    /// </summary>
    public void OnItemClick()
    {
        if (null != m_Parent)
        {
            m_Parent.OnGuildMemberItemSelectd( this );
        }
    }
}


/// <summary>
/// Guild member panel that switches between the official and reserve lists, filters them by a name
/// search, binds rows through the wrap controller, and tracks one selected row for the pop menu and
/// kick window. The active list type is not kept in a field. It is read back from whether
/// m_GuildReserveMemberBtn is active.
/// </summary>
public class GuildMemberLogic : MonoBehaviour
{
    public ListWrapController m_WrapController;
    public UIInput m_GuildMemberSearchInput;
    public GuildKickMemberLogic m_KickMemberWnd;    // 踢出成员窗口
    public GuildMemberPopMenu m_GuildMemberPopMenu; //弹出菜单
    public GameObject m_GuildReserveMemberBtn;  // 此按钮不显示则显示预备成员
    public GameObject m_GuildMemberBtn;         // 此按钮不显示则显示正式成员
    public GameObject[] m_SortTypeArrowUp;           // 排序 上箭头
    public GameObject[] m_SortTypeArrowDown;
    public GameObject m_NewJoinTiShi;

    /// <summary>
    /// Compared against Time.time, so a click within 2 seconds of the last accepted search is
    /// ignored.
    /// </summary>
    private float m_fSearchMemberCoolDown = 2.0f;       // 搜索成员X秒冷却
    private float m_fLastSearchMemberTime = 0.0f;       // 上次搜索成员时间
    /// <summary>
    /// True while a non-empty name filter is applied. It lets an empty search box clear the filter
    /// instead of being rejected.
    /// </summary>
    private bool m_bSearchState = false;                // 是否是搜索状态，用作重置列表
    /// <summary>
    /// The rows are bound from this list. The indices that OnUpdateGuildMemberItem receives point
    /// into it, so it must be rebuilt before InitList is called.
    /// </summary>
    private List<GuildMember> m_ShowMemberList = new List<GuildMember>();         // 搜索的满足条件的列表
    /// <summary>
    /// Holds the row component, not the member. Rows are recycled, so the loaders clear it before
    /// rebinding.
    /// </summary>
    private GuildMemberListItemLogic m_CurSelectGuildMemberListItem = null;     // 保存当前选中的那个item
    /// <summary>
    /// The last sort column chosen; each SortBy method writes it.
    /// </summary>
    GUILD_MEMBER_SORT_TYPE m_SortType;   // 当前排序选中类型

    /// <summary>
    /// Each flag is passed to its sort as the reverse argument and then flipped, so repeated clicks
    /// alternate the direction. Example: the first level click sorts with false, flips the flag to
    /// true, and then shows only the down arrow of column 0.
    /// </summary>
    private bool m_bSortLevelReverse = false;           // 等级排序
    private bool m_bSortCombatReverse = false;          // 战力排序
    private bool m_bSortContirbuteReverse = false;      // 贡献排序
    private bool m_bSortOnlineReverse = false;          // 在线排序

    /// <summary>
    /// Registers UpdateGuildMemberData as the controller's tab-changed callback. The panel always
    /// opens on the official list: showing the reserve button makes IsShowReserveMember return
    /// false before the reload.
    /// </summary>
    void OnEnable()
    {
        if (null != GuildController.Instance())
        {
            GuildController.Instance().CurListType = GuildController.GUILD_TAB_TYPE.GUILD_TAB_MEMBER;
            GuildController.Instance().delGuildTabChanged = UpdateGuildMemberData;
        }
        UpdateNewJoinTiShi();
        m_GuildReserveMemberBtn.SetActive( true );
        m_GuildMemberBtn.SetActive( false );
        UpdateGuildMemberData();

        // Cleared after the reload. The reload uses an empty key, so the list is unfiltered either
        // way.
        m_bSearchState = false;
    }

    /// <summary>
    /// Hides the child windows and removes the callback, so the controller no longer calls back
    /// into a disabled panel.
    /// </summary>
    private void OnDisable()
    {
        // 隐藏弹出菜单和踢人菜单
        if (m_GuildMemberPopMenu)
            m_GuildMemberPopMenu.gameObject.SetActive(false);
        if (m_KickMemberWnd)
            m_KickMemberWnd.gameObject.SetActive(false);
        if (null != GuildController.Instance())
            GuildController.Instance().delGuildTabChanged = null;
    }

    // 加载正式成员
    private void OnLoadGuildMemberListItem( string szNameKey)
    {
        if (null == m_WrapController)
            return;
        // Selection is cleared before rebinding because rows will show different members. An empty
        // szNameKey matches every name, since Contains with an empty string returns true.
        CancelGuildMemberItemSelected();        
        m_ShowMemberList.Clear();
        foreach (var member in GameManager.PlayerDataPool.GuildInfo.GuildMemberList)
        {
            GuildMember tmpMember = member.Value;
            if (tmpMember.IsValid() && tmpMember.MemberName.Contains( szNameKey ) )
                m_ShowMemberList.Add(tmpMember);
        }
        int iCount = m_ShowMemberList.Count;
        // InitList receives only the count. Each row then asks for its data through
        // OnUpdateGuildMemberItem with an index into m_ShowMemberList.
        m_WrapController.InitList(iCount, OnUpdateGuildMemberItem);
        // The notice appears only for a real search that matched nothing, not when the guild list
        // itself is empty.
        if (szNameKey.Length > 0 && m_ShowMemberList.Count == 0)
            Utils.CentreNotice(3037);
    }

    // 加载预备成员
    private void OnLoadGuildReserveMemberListItem( string szNameKey )
    {
        if (null == m_WrapController)
            return;
        // Same steps as the official loader, but over GuildReserveMemberList. Both loaders share
        // m_ShowMemberList and the same row callback.
        CancelGuildMemberItemSelected();
        m_ShowMemberList.Clear();
        foreach (var member in GameManager.PlayerDataPool.GuildInfo.GuildReserveMemberList)
        {
            GuildMember tmpMember = member.Value;
            if (tmpMember.IsValid() && tmpMember.MemberName.Contains( szNameKey ))
                m_ShowMemberList.Add(tmpMember);
        }
        int iCount = m_ShowMemberList.Count;
        m_WrapController.InitList(iCount, OnUpdateGuildMemberItem);
        if (szNameKey.Length > 0 && m_ShowMemberList.Count == 0)
            Utils.CentreNotice(3037);
    }

    // 更新成员列表项
    private void OnUpdateGuildMemberItem(GameObject item, int index)
    {
        // Null items, items without the row component, and indices outside m_ShowMemberList are
        // skipped, so a stale count cannot index past the list.
        if (null == item)
            return;
        GuildMemberListItemLogic comp = item.GetComponent<GuildMemberListItemLogic>();
        if (comp == null)
            return;
        if (0 <= index && index < m_ShowMemberList.Count)
        {
            comp.InitGuildMemberListItem(m_ShowMemberList[index]);
            // The parent is reassigned on every bind, so a recycled row always reports its clicks
            // to this panel.
            comp.SetParent(this);
        }
    }

    public void UpdateGuildMemberData()
    {
        // Reloads whichever list is visible, with no filter. It is called on enable and through
        // the controller callback.
        UpdateNewJoinTiShi();
        if (IsShowReserveMember())
            OnLoadGuildReserveMemberListItem(string.Empty);
        else
            OnLoadGuildMemberListItem(string.Empty);
    }
    public void OnClickLeaveGuildBtn()
    {
        // Only sends the request when a main player exists; the panel itself is not changed here.
        if (ObjManager.MainPlayer)
            ObjManager.MainPlayer.ReqLeavGuild();
    }

    // 查看公会列表按钮
    public void OnClickOtherGuildBtn()
    {
        // Closes the guild root, then sets the static open type before showing the guild list, so
        // the list opens in OTHER mode.
        UIManager.CloseUI(UIInfo.GuildRoot);
        GuildListController.m_GuildListOpenType = GUILD_LIST_OPEN_TYPE.OTHER;
        UIManager.ShowUI(UIInfo.GuildListRoot);
    }
    // 搜索成员按钮
    public void OnClickFindMemberBtn()
    {
        // Example: a search accepted at Time.time 10.0 blocks clicks until 12.0. Rejected clicks
        // do not move the timestamp.
        if (Time.time - m_fLastSearchMemberTime < m_fSearchMemberCoolDown)
            return;
        string szInput = m_GuildMemberSearchInput.value;
        // Outside search mode, an empty box shows a notice and is refused. Inside search mode, an
        // empty box ends the mode and reloads the list unfiltered. Example: searching for "a"
        // enters the mode; clearing the box and clicking again shows all members.
        if (false == m_bSearchState)
        {
            if (szInput.Length <= 0)
            {
                Utils.CentreNotice(3036);
                return;
            }
            m_bSearchState = true;
        }
        else
        {
            if (szInput.Length <= 0)
                m_bSearchState = false;
        }
        m_fLastSearchMemberTime = Time.time;
        if (IsShowReserveMember())
            OnLoadGuildReserveMemberListItem( szInput );
        else
            OnLoadGuildMemberListItem( szInput );
    }

    // 是否显示预备成员列表
    private bool IsShowReserveMember()
    {
        // The reserve button is hidden exactly while the reserve list is shown, so its
        // activeInHierarchy stands in for the list type. It also reads false if any parent is
        // inactive.
        return !m_GuildReserveMemberBtn.activeInHierarchy;
    }

    // 显示预备队员按钮
    public void OnClickShowReseveMemberBtn()
    {
        if (GameManager.PlayerDataPool.GuildInfo != null)
        {
            // Viewing the reserve list clears hint slot 0 and asks the controller to refresh the
            // hint display. The reserve button is hidden only inside this guild-info check.
            GameManager.PlayerDataPool.GuildInfo.SetTiShi(0, false);
            m_GuildReserveMemberBtn.SetActive(false);
            if (null != GuildController.Instance())
                GuildController.Instance().UpdateGuildTiShi();
        }
        m_GuildMemberBtn.SetActive(true);
        ShowPopMenu( false );
        // The sort arrows are hidden because every SortBy method acts on the official member list
        // only.
        HideAllSortArrow();
        m_bSearchState = false;
        // Resetting the search state and the input makes the new list open unfiltered.
        m_GuildMemberSearchInput.value = string.Empty;
        OnLoadGuildReserveMemberListItem(string.Empty);
    }

    // 显示正式成员按钮
    public void OnClickShowMemberBtn()
    {
        // Restoring the reserve button makes IsShowReserveMember return false again.
        m_GuildReserveMemberBtn.SetActive(true);
        m_GuildMemberBtn.SetActive(false);
        ShowPopMenu( false );
        ShowAllSortArrow();
        m_bSearchState = false;
        m_GuildMemberSearchInput.value = string.Empty;
        OnLoadGuildMemberListItem(string.Empty);
    }

    // 把选中的列表置为不选中
    public void CancelGuildMemberItemSelected()
    {
        // Works with no selection too; the field always ends up null.
        if( m_CurSelectGuildMemberListItem != null )
            m_CurSelectGuildMemberListItem.SetSelectState( false );
        m_CurSelectGuildMemberListItem = null;
    }

    // 某项被点击了
    public void OnGuildMemberItemSelectd( GuildMemberListItemLogic item )
    {
        // Any click closes the menu first. Clicking the selected row again only deselects it.
        ShowPopMenu( false );
        if (item == m_CurSelectGuildMemberListItem)
        {
            CancelGuildMemberItemSelected();
            return;
        }

        if (null != m_CurSelectGuildMemberListItem)
            m_CurSelectGuildMemberListItem.SetSelectState(false);

        m_CurSelectGuildMemberListItem = item;
        item.SetSelectState( true );

        // 选择自己不显示菜单
        if (null != ObjManager.MainPlayer && m_CurSelectGuildMemberListItem.MemberInfo.Guid != ObjManager.MainPlayer.GUID )
        {
            if (IsShowReserveMember())
            {
                if (GameManager.PlayerDataPool.GuildInfo.IsHaveAuthority(ObjManager.MainPlayer.GUID, (int)GuildAuthority.GuildAuthority_AuditMem))
                    ShowPopMenu(true);
            }
            else
                ShowPopMenu(true);
        }
        // The kick window is hidden on every row click.
        m_KickMemberWnd.gameObject.SetActive(false);
    }

    public void ShowPopMenu( bool bShow )
    {
        // These fields are set before activation because GuildMemberPopMenu builds its buttons and
        // position in OnEnable from them.
        if (bShow)
        {
            m_GuildMemberPopMenu.m_bShowReservePopmenu = IsShowReserveMember();
            m_GuildMemberPopMenu.CurItem = m_CurSelectGuildMemberListItem;
        }
        m_GuildMemberPopMenu.gameObject.SetActive(bShow);
    }

    public void ShowKickMemberWnd()
    {
        if (null == ObjManager.MainPlayer)
            return;
        // 没有权限
        if (!GameManager.PlayerDataPool.GuildInfo.IsHaveAuthority(ObjManager.MainPlayer.GUID, (int)GuildAuthority.GuildAuthority_ExcludeMem))
        {
            Utils.CentreNotice(707);
            return;
        }

        // The selected member's Guid is handed to the kick window before the selection is cleared.
        // CancelGuildMemberItemSelected nulls the row that holds the Guid.
        m_KickMemberWnd.gameObject.SetActive(true);
        m_KickMemberWnd.Init(m_CurSelectGuildMemberListItem.MemberInfo.Guid);
        // 移除选择状态，且缓存人物guid
        CancelGuildMemberItemSelected();
        ShowPopMenu( false );
    }

    public void ShowAllSortArrow()
    {
        // The loop stops at the shorter array, so arrays of different lengths do not index out of
        // range.
        for( int i = 0; i < m_SortTypeArrowUp.Length && i < m_SortTypeArrowDown.Length; ++i )
        {
            m_SortTypeArrowUp[i].SetActive( true );
            m_SortTypeArrowDown[i].SetActive( true );
        }
    }

    public void HideAllSortArrow()
    {
        for( int i = 0; i < m_SortTypeArrowUp.Length && i < m_SortTypeArrowDown.Length; ++i )
        {
            m_SortTypeArrowUp[i].SetActive(false);
            m_SortTypeArrowDown[i].SetActive(false);
        }
    }

    // 等级
    public void SortByLevel()
    {
        // Column indices are level 0, combat 1, contribute 2 and online 3. Each SortBy method
        // sorts GuildInfo's official member list and reloads it with an empty key, which drops any
        // active filter.
        ShowAllSortArrow();
        m_SortType = GUILD_MEMBER_SORT_TYPE.LEVEL;
        GameManager.PlayerDataPool.GuildInfo.SortMemberListByLevel(GameManager.PlayerDataPool.GuildInfo.GuildMemberList, m_bSortLevelReverse);
        OnLoadGuildMemberListItem(string.Empty);
        m_bSortLevelReverse = !m_bSortLevelReverse;
        m_SortTypeArrowUp[0].SetActive(!m_bSortLevelReverse);
        m_SortTypeArrowDown[0].SetActive(m_bSortLevelReverse);
    }

    // 战力
    public void SortByCombat()
    {
        ShowAllSortArrow();
        m_SortType = GUILD_MEMBER_SORT_TYPE.COMBAT;
        GameManager.PlayerDataPool.GuildInfo.SortMemberListByCombat(GameManager.PlayerDataPool.GuildInfo.GuildMemberList, m_bSortCombatReverse);
        OnLoadGuildMemberListItem(string.Empty);
        m_bSortCombatReverse = !m_bSortCombatReverse;
        m_SortTypeArrowUp[1].SetActive(!m_bSortCombatReverse);
        m_SortTypeArrowDown[1].SetActive(m_bSortCombatReverse);
    }

    // 贡献度
    public void SortByContribute()
    {
        ShowAllSortArrow();
        m_SortType = GUILD_MEMBER_SORT_TYPE.CONTRIBUTE;
        GameManager.PlayerDataPool.GuildInfo.SortMemberListByContirbute(GameManager.PlayerDataPool.GuildInfo.GuildMemberList, m_bSortContirbuteReverse);
        OnLoadGuildMemberListItem(string.Empty);
        m_bSortContirbuteReverse = !m_bSortContirbuteReverse;
        m_SortTypeArrowUp[2].SetActive(!m_bSortContirbuteReverse);
        m_SortTypeArrowDown[2].SetActive(m_bSortContirbuteReverse);
    }

    // 上线时间
    public void SortByOnline()
    {
        ShowAllSortArrow();
        m_SortType = GUILD_MEMBER_SORT_TYPE.ONLINE;
        GameManager.PlayerDataPool.GuildInfo.SortMemberListByOnline(GameManager.PlayerDataPool.GuildInfo.GuildMemberList, m_bSortOnlineReverse);
        OnLoadGuildMemberListItem(string.Empty);
        m_bSortOnlineReverse = !m_bSortOnlineReverse;
        m_SortTypeArrowUp[3].SetActive(!m_bSortOnlineReverse);
        m_SortTypeArrowDown[3].SetActive(m_bSortOnlineReverse);
    }

    /// <summary>
    /// Sends a sort type to its SortBy method; unknown types do nothing. Each call flips that
    /// column's direction, just like a click.
    /// </summary>
    private void Sort(GUILD_MEMBER_SORT_TYPE type)
    {
        switch (type)
        {
            case GUILD_MEMBER_SORT_TYPE.COMBAT:     // 战斗力
                SortByCombat();
                break;
            case GUILD_MEMBER_SORT_TYPE.LEVEL:      // 等级
                SortByLevel();
                break;
            case GUILD_MEMBER_SORT_TYPE.CONTRIBUTE: // 贡献度
                SortByContribute();
                break;
            case GUILD_MEMBER_SORT_TYPE.ONLINE:     // 上线时间
                SortByOnline();
                break;
            default:
                break;
        }
    }

    private void UpdateNewJoinTiShi()
    {
        // Shows the new-join marker from hint slot 0. When GuildInfo is null, the marker keeps its
        // current state.
        if (GameManager.PlayerDataPool.GuildInfo != null)
        {
            if (GameManager.PlayerDataPool.GuildInfo.GetTiShi(0))
            {
                m_NewJoinTiShi.SetActive(true);
            }
            else
            {
                m_NewJoinTiShi.SetActive(false);
            }
        }

    }
}
