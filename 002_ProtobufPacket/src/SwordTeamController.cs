/*
 * Hosts the sword team window. It decides whether to show the player's own team or the create
 * view, sends tab changes to whichever sub-panel is alive, and on close returns the player to the
 * screen that opened the window. Callers pass the open type and the create-panel flag to the
 * static OpenSwordTeamUI before the window is shown, and OnEnable reads them through initView. The
 * open type stays in a static field until OnClose resets it, while the create-panel flag is used
 * once and is also cleared in OnDisable.
 */
using UnityEngine;
using Games;
using Games.GlobeDefine;
using Games.LogicObj;

public class SwordTeamController : MonoBehaviour
{
    public enum OPEN_TYPE
    {
        OPEN_TYPE_INVALID = -1,

        TYPE_BWPVPP0 = 0,        // 伯仲战赛季之巅

        TYPE_BWPVPP1 = 1,        // 伯仲战第1赛区
        TYPE_BWPVPP2 = 2,        // 伯仲战第2赛区
        TYPE_BWPVPP3 = 3,        // 伯仲战第3赛区
        TYPE_BWPVPP4 = 4,        // 伯仲战第4赛区
        TYPE_BWPVPP5 = 5,        // 伯仲战第5赛区
        TYPE_BWPVPFINAL = 6,     // 本服最终战

        TYPE_BWPVPACTUI = 7,     // 活动界面
        TYPE_COPYSCENEBWUI = 8,  // 副本界面
    };

    /// <summary>
    /// Static so it survives from OpenSwordTeamUI, which can run before any instance exists, until
    /// OnClose reads it.
    /// </summary>
    private static OPEN_TYPE m_oPenType = OPEN_TYPE.OPEN_TYPE_INVALID;
    public static bool IsOpenCreatePanel = false;

    // 单例
    private static SwordTeamController m_Instance;
    public static SwordTeamController Instance() { return m_Instance; }

    public TabController m_TabSwordTeamController;
    public GameObject m_MySwordTeam;
    public GameObject m_MySwordTeamCreat;
    public GameObject m_MySwordTeamApplyTab;
    public GameObject m_SwordTeamCreatePanel;

    void OnEnable()
    {
        m_Instance = this;
        // Assigned anew each time the window is enabled, which replaces any earlier handler rather
        // than adding one.
        m_TabSwordTeamController.delTabChanged = new TabController.TabChangedDelegate(OnTabChanged);
        initView();
    }

    void OnDisable()
    {
        IsOpenCreatePanel = false;
        m_Instance = null;
    }

    public static void OpenSwordTeamUI(OPEN_TYPE oPenType = OPEN_TYPE.OPEN_TYPE_INVALID, bool bIsOpenCreatePanel = false)
    {
        m_oPenType          = oPenType;
        IsOpenCreatePanel   = bIsOpenCreatePanel;

        UIManager.ShowUI(UIInfo.SwordTeamRoot);
    }
    
    public void OnTabChanged(TabButton tab)
    {
        // Only the first live sub-panel is refreshed, checked in the order view, apply, list. The
        // list is given an empty key, which every team name contains.
        if (SwordTeamViewLogic.Instance())
        {
            SwordTeamViewLogic.Instance().UpdateSwordTeamMemberData();
        }
        else if (SwordTeamApplyLogic.Instance())
        {
            SwordTeamApplyLogic.Instance().UpdateSwordTeamMemberData();
        }
        else if (SwordTeamListLogic.Instance())
        {
            SwordTeamListLogic.Instance().UpdateSwordTeamListData(string.Empty);
        }
    }
    
    public void initView()
    {
        // A team guid of ulong.MaxValue means the player has no team. The create panel opens only
        // when the caller asked for it, and the flag is then cleared so the next opening does not
        // reopen it.
        if (GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamGuid == ulong.MaxValue)
        {
            m_MySwordTeam.SetActive(false);
            m_MySwordTeamCreat.SetActive(true);
            m_MySwordTeamApplyTab.SetActive(false);
            m_SwordTeamCreatePanel.SetActive(IsOpenCreatePanel);
            IsOpenCreatePanel = false;
        }
        else
        {
            m_MySwordTeam.SetActive(true);
            m_MySwordTeamCreat.SetActive(false);
            
            // Only the chief is shown the apply tab.
            if (GameManager.PlayerDataPool.IsSwordTeamChief())
            {
                m_MySwordTeamApplyTab.SetActive(true);
            }

            ReqSwordTeamInfo();
        }
    }
    
    public void ReqSwordTeamInfo()
    {
        if (null != ObjManager.MainPlayer)
        {
            // When the main player flags the team info as stale, the request is sent and the
            // panels are redrawn later; otherwise the cached data is drawn at once on both member
            // panels that are alive.
            if (ObjManager.MainPlayer.NeedRequestSwordTeamInfo)
            {
                ObjManager.MainPlayer.ReqSwordTeamInfo();
            }
            else
            {
                if (SwordTeamViewLogic.Instance())
                {
                    SwordTeamViewLogic.Instance().UpdateSwordTeamMemberData();
                }
                
                if (SwordTeamApplyLogic.Instance())
                {
                    SwordTeamApplyLogic.Instance().UpdateSwordTeamMemberData();
                }
            }
        }
    }

    public void OnShowCreatePanel()
    {
        m_SwordTeamCreatePanel.SetActive(true);
    }
    
    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.SwordTeamRoot);

        // The seven rank types 0 to 6 open rank windows 64 to 70, their value plus 64, so type 3
        // opens 67. The two UI types reopen the activity window or the copy-scene window instead,
        // and an invalid type only closes.
        if (OPEN_TYPE.TYPE_BWPVPP0 == m_oPenType)
        {
            // 伯仲战赛季之巅
            RankWindow.ShowRankWindow(64);
        }
        else if (OPEN_TYPE.TYPE_BWPVPP1 == m_oPenType)
        {
            // 伯仲战第1赛区
            RankWindow.ShowRankWindow(65);
        }
        else if (OPEN_TYPE.TYPE_BWPVPP2 == m_oPenType)
        {
            // 伯仲战第2赛区
            RankWindow.ShowRankWindow(66);
        }
        else if (OPEN_TYPE.TYPE_BWPVPP3 == m_oPenType)
        {
            // 伯仲战第3赛区
            RankWindow.ShowRankWindow(67);
        }
        else if (OPEN_TYPE.TYPE_BWPVPP4 == m_oPenType)
        {
            // 伯仲战第4赛区
            RankWindow.ShowRankWindow(68);
        }
        else if (OPEN_TYPE.TYPE_BWPVPP5 == m_oPenType)
        {
            // 伯仲战第5赛区
            RankWindow.ShowRankWindow(69);
        }
        else if (OPEN_TYPE.TYPE_BWPVPFINAL == m_oPenType)
        {
            // 本服最终战
            RankWindow.ShowRankWindow(70);
        }
        else if (OPEN_TYPE.TYPE_BWPVPACTUI == m_oPenType)
        {
            // 伯仲战 活动界面
            UIManager.ShowUI(UIInfo.BWPPRoot);
        }
        else if (OPEN_TYPE.TYPE_COPYSCENEBWUI == m_oPenType)
        {
            // Set before ShowUI so the copy-scene window opens on that tab.
            CopySceneRootLogic.strStartTabName = "05_Button";
            UIManager.ShowUI(UIInfo.CopySceneRoot);
        }

        // Reset so a later close returns nowhere unless a type is set again through
        // OpenSwordTeamUI or SetOpenType.
        m_oPenType = OPEN_TYPE.OPEN_TYPE_INVALID;
    }

    public static void SetOpenType(OPEN_TYPE opentype)
    {
        m_oPenType = opentype;
    }
}
