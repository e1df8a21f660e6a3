/*
 * Drives the mission info window's tabs: it gates switches to the circle, guild and activity tabs,
 * and it can open the window on a given tab. Awake hooks TabButtonChange into TabController, so
 * every reported switch passes through the gates. When a switch is rejected, a notice is shown and
 * the controller is asked to return to the tab last accepted, which is kept in
 * m_strCurClickTabName. ShowMisInfoUI opens the window, and its load callback selects the
 * requested tab through the static instance; a static flag makes CloseWindow reopen the copy scene
 * UI.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

public class MisInfoController : MonoBehaviour
{
    public TabController m_TabController;
    public TabButton[] m_TabButtonList = new TabButton[(int)TabIndex.Tab_Max];
    private string m_strCurClickTabName = "ListButton01";

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null while no window exists; OnShowMisInfoUI
    /// checks for that.
    /// </summary>
    private static MisInfoController m_Instance = null;
    public static MisInfoController Instance()
	{
		return m_Instance;
	}

    public enum TabIndex
    {
        Tab_Main,
        Tab_Branch,
        Tab_Circle,
        Tab_Guild,
        Tab_Surprise,
        Tab_Activity,
        Tab_Max,
    }

    /// <summary>
    /// Read and cleared by CloseWindow; while it is true, closing this window also opens the copy
    /// scene UI.
    /// </summary>
    private static bool m_IsShowCopySceneUI = false;
    public static bool IsShowCopySceneUI
    {
        get { return MisInfoController.m_IsShowCopySceneUI; }
        set { MisInfoController.m_IsShowCopySceneUI = value; }
    }

    void Awake()
    {
        // Hooked in Awake, before any tab can change, so every switch passes through the gates in
        // TabButtonChange.
        m_TabController.delTabChanged = new TabController.TabChangedDelegate(TabButtonChange);
        m_Instance = this;
    }

    void OnEnable()
    {
        // 设置活动任务开启
        bool nIsSetUI = true;
        // The activity tab is hidden unless the config flag is on and MissionManager reports
        // activity time; this is checked again on every enable.
        if ( ( ! GlobeVar._GameConfig.m_OpenActivityMis ) ||
             ( ! Games.Mission.MissionManager.IsInActivityMisTime() ))
        {
            nIsSetUI = false;
        }

        // The inspector-filled array may be shorter than Tab_Max, so the index is checked before
        // use.
        if (((int)TabIndex.Tab_Activity) < m_TabButtonList.Length)
        {
            m_TabButtonList[(int)TabIndex.Tab_Activity].gameObject.SetActive(nIsSetUI);
        }
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    private void ClickTab(TabIndex nTableIndex)
    {
        // Out-of-range values, including Tab_Max itself, are ignored.
        if (nTableIndex < TabIndex.Tab_Main || nTableIndex >= TabIndex.Tab_Max)
            return;
        // The name is stored before ChangeTab, so if TabButtonChange rejects this tab it finds the
        // names equal and requests no switch back.
        m_strCurClickTabName = m_TabButtonList[(int)nTableIndex].name;
    
        m_TabController.ChangeTab(m_strCurClickTabName);
    }

	public void TabButtonChange(TabButton curButton)
	{
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // 切换到环任务
		if( curButton.name == "ListButton03" )
		{
			bool bLevel = true;
			// The circle tab needs level 22 or more. Above that, a positive scene circle scene ID
			// also needs a positive circle ID for it, while a scene ID of 0 or less lets the
			// switch through.
			if( ObjManager.MainPlayer.Level < 22 )
			{
				Utils.CentreNotice( "#{5225}", false );
				bLevel = false;
			}
			else
			{
				int nSceneCircleSceneID = Games.Mission.MissionManager.GetSceneCircleSceneID();
				if (nSceneCircleSceneID > 0)
				{
					int nSceneCircleID = Games.Mission.MissionManager.GetSceneCircleID( nSceneCircleSceneID );
					if ( nSceneCircleID <= 0 )
					{
						Utils.CentreNotice( "#{5220}", false );
						bLevel = false;
					}
				}
			}

			if( !bLevel )
			{
				// The name check keeps a rejection from asking to change to the tab that is
				// already recorded.
				if( curButton.name != m_strCurClickTabName )	
					m_TabController.ChangeTab( m_strCurClickTabName );
				return;
			}
		}
		// 切换到帮派任务
		else if( curButton.name == "ListButton04" )
		{
			bool bGuildTrue = true;
			// Checks run in order: guild membership, level 27, then a positive guild circle ID;
			// only the first failing check shows its notice.
			if( !GameManager.PlayerDataPool.IsHaveGuild() )
			{
				Utils.CentreNotice( "#{5226}", false );
				bGuildTrue = false;
			}
			else if( ObjManager.MainPlayer.Level < 27 )
			{
				Utils.CentreNotice( "#{5234}", false );
				bGuildTrue = false;
			}
			else
			{
				int nGuildCircleID = Games.Mission.MissionManager.GetGuildCircleID();
				if( nGuildCircleID <= 0 )
				{
					Utils.CentreNotice( "#{5220}", false );
					bGuildTrue = false;
				}
			}

			if( !bGuildTrue )
			{
				if( curButton.name != m_strCurClickTabName )	
					m_TabController.ChangeTab( m_strCurClickTabName );
				return;
			}
		}
        // 切换到活动任务
        else if (curButton.name == "ListButton06")
        {
            bool bIsActivityMis = true;
            // Same gate as OnEnable, for a switch made while the activity tab is still visible.
            if ((!GlobeVar._GameConfig.m_OpenActivityMis)||
                !Games.Mission.MissionManager.IsInActivityMisTime())
            {
                bIsActivityMis = false;
            }

            if (!bIsActivityMis)
            {
                if (curButton.name != m_strCurClickTabName)
                    m_TabController.ChangeTab(m_strCurClickTabName);
                return;
            }
        }

		// Only tabs that pass their gate, or have no gate, become the fallback for later
		// rejections.
		m_strCurClickTabName = curButton.name;
	}

    public void CloseWindow()
    {
        // The copy scene UI is shown only after this window is closed, and the flag is cleared
        // first so it opens once.
        UIManager.CloseUI(UIInfo.MisInfoRoot);

        if (IsShowCopySceneUI)
        {
            IsShowCopySceneUI = false;
            UIManager.ShowUI(UIInfo.CopySceneRoot, null, null);
        }
    }

    public static void ShowMisInfoUI(TabIndex ntabID)
    {
        // The tab index travels as the load parameter and is unboxed back to TabIndex in
        // OnShowMisInfoUI.
        UIManager.ShowUI(UIInfo.MisInfoRoot, OnShowMisInfoUI, ntabID);
    }

    private static void OnShowMisInfoUI(bool bIsSuccess, object param)
    {
        if (!bIsSuccess)
        {
            return;
        }
        TabIndex ntabID = (TabIndex)param;
        // Without a live instance, the requested tab is dropped.
        if (m_Instance != null)
        {
            m_Instance.ClickTab(ntabID);
        }
    }
}
