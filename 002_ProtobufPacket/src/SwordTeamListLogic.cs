/*
 * Builds and drives the list of sword teams the player can join. On Start it either asks the
 * server for the list or, when no request is needed, draws the cached list; the controller's tab
 * handler also redraws it. Rows are rebuilt from the player data pool on every update and filtered
 * by a name key. The panel keeps one selected row, which the join and ask buttons act on.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games;

public class SwordTeamListLogic : MonoBehaviour 
{
    public SwordTeamListItemLogic   m_SwordTeamListItem;
    public UIGrid m_SwordTeamListGrid;

    private SwordTeamListItemLogic  m_CurSelectSwordTeamListItem = null;

    // 单例
    private static SwordTeamListLogic m_Instance = null;
    public static SwordTeamListLogic Instance() { return m_Instance; }  
 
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
        if (null != ObjManager.MainPlayer)
        {
            if (ObjManager.MainPlayer.NeedRequestSwordTeamList)
            {
                ObjManager.MainPlayer.ReqSwordTeamList();
            }
            else
            {
                UpdateSwordTeamListData(string.Empty);
            }
        }
    }
    
    /// <summary>
    /// A team is skipped when its guid is ulong.MaxValue or its name does not contain szKey; a null
    /// name counts as empty, and an empty key keeps every team. Only rows that are created advance
    /// the number, so for teams A, B and C where B does not match, A is row 1 and C is row 2.
    /// </summary>
    public void UpdateSwordTeamListData(string szKey)
    {
        if (null == m_SwordTeamListItem)
        {
            LogModule.ErrorLog("can not load swordteam list item");
            return;
        }
        
        if (null == m_SwordTeamListGrid)
        {
            return;
        }
        
        // Clearing first leaves the grid holding only the rows drawn by this call.
        Utils.CleanGrid(m_SwordTeamListGrid.gameObject);
        
        int nIndex = 1;
        foreach (SwordTeamPreviewInfo info in GameManager.PlayerDataPool.swordteamList.SwordTeamInfoList)
        {
            if ( info.SwordTeamGuid == ulong.MaxValue ||
                 false == (info.SwordTeamName ?? string.Empty).Contains(szKey))
            {
                continue;
            }

            SwordTeamListItemLogic swordTeamItem = SwordTeamListItemLogic.CreateItem(m_SwordTeamListGrid.gameObject, m_SwordTeamListItem.gameObject, nIndex.ToString(), this);
            if (null == swordTeamItem)
            {
                continue;
            }

            swordTeamItem.InitSwordTeamListItem(nIndex, info);
            // The first row shown is selected at once, so the join and ask buttons have a target.
            if (nIndex == 1)
            {
                OnSelectItem(swordTeamItem);
            }

            ++nIndex;
        }   
        
        m_SwordTeamListGrid.repositionNow = true;
    }
    
    /// <summary>
    /// Clicking the selected row again clears the selection; clicking another row moves the
    /// highlight to it.
    /// </summary>
    public void OnSelectItem(SwordTeamListItemLogic item)
    {
        if (null == item)
        {
            return;
        }
        
        if (item == m_CurSelectSwordTeamListItem) // 如果选择的是原先选择的
        {
            m_CurSelectSwordTeamListItem.SetSelectState(false);
            m_CurSelectSwordTeamListItem = null;
        }
        else
        {
            if (null != m_CurSelectSwordTeamListItem)
            {
                m_CurSelectSwordTeamListItem.SetSelectState(false);
            }
            
            m_CurSelectSwordTeamListItem = item;
            item.SetSelectState(true);
        }
    }
    
    public void OnClickJoinSwordTeam()
    {
        if (null != ObjManager.MainPlayer)
        {
             // With no row selected, a notice is shown and no request is sent.
             if (null == m_CurSelectSwordTeamListItem)
             {
                 Utils.CentreNotice(7108);
                 return;
             }
             
             SwordTeamPreviewInfo info = m_CurSelectSwordTeamListItem.PreviewInfo;
             // A guid of ulong.MaxValue marks no team, and no join request is sent for it.
             if (info.SwordTeamGuid != ulong.MaxValue)
             {
                 ObjManager.MainPlayer.ReqJoinSwordTeam(info.SwordTeamGuid);
             }
        }
    }

    public void OnClickAskSwordTeam()
    {
        if (null != ObjManager.MainPlayer)
        {
            if (null == m_CurSelectSwordTeamListItem)
            {
                Utils.CentreNotice(7108);
                return;
            }

            SwordTeamPreviewInfo info = m_CurSelectSwordTeamListItem.PreviewInfo;
            if ( info != null )
            {
                ObjManager.MainPlayer.ReqOtherSwordTeamInfo(info.SwordTeamGuid);
            }
        }
    }
}
