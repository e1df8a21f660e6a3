/*
 * Root of the family window. It decides which sub-panels and tabs show from whether the player has
 * a family and whether they are its chief, and it starts server requests for family data. Start
 * first hooks the tab control's change delegate and then builds the view once. A tab change
 * refreshes only the first live panel it finds among the member view, the application panel and
 * the family list, checked in that order.
 */
using UnityEngine;

using Games.GlobeDefine;

public class FamilyController : MonoBehaviour
{
    public TabController m_TabFamilyController; // Tab按钮

    // 帮派父界面
    public GameObject m_MyFamily;
    public GameObject m_MyFamilyCreat;
    public GameObject m_MyFamilyApplyTab;
    public GameObject m_MyFamilyRecruitTab;
    public GameObject m_MyFamilyUnionTab;
    public GameObject m_ApplyTip;

    public UIGrid m_Grid;

    // 家族对话框 可能会造成内存里残余对象
    private static FamilyController m_Instance = null;
    public static FamilyController Instance()
    {
        return m_Instance;
    }

    public GameObject m_AutoAgreePanel = null;

    // 初始化
    void Awake()
    {
        m_Instance = this;
    }
    void OnDestroy()
    {
        m_Instance = null;
    }

    // 游戏开始
    void Start()
    {
        // The delegate is hooked before initView, so tab changes made while the view is being
        // built already reach OnTabChanged.
        m_TabFamilyController.delTabChanged = OnTabChanged;
        
        initView();
    }
    // 切换Tab
    public void OnTabChanged(TabButton tab)
    {
        if (FamilyViewLogic.Instance())
        {
            FamilyViewLogic.Instance().UpdateFamilyMemberData();
        }
        else if (FamilyApplyLogic.Instance())
        {
            FamilyApplyLogic.Instance().UpdateFamilyMemberData();
        }
        else if (FamilyListLogic.Instance())
        {
            // The family list is rebuilt with an empty key, which matches every family and so
            // drops any active search filter.
            FamilyListLogic.Instance().UpdateFamilyListData(string.Empty);
        }
    }

    // 初始化显示
    public void initView()
    {
        // The auto-agree panel shows only when the player has a family and the game config flag is
        // on.
        m_AutoAgreePanel.SetActive(GameManager.PlayerDataPool.IsHaveFamily() && GlobeVar._GameConfig.m_OpenAutoAgreecp);
        // A family guid of ulong.MaxValue means the player has no family: only the creation panel
        // shows, and the apply, recruit and union tabs are hidden.
        if (GameManager.PlayerDataPool.FamilyInfo.FamilyGuid == System.UInt64.MaxValue)
        {
            m_MyFamily.SetActive(false);
            m_MyFamilyCreat.SetActive(true);
            m_MyFamilyApplyTab.SetActive(false);
            m_MyFamilyRecruitTab.SetActive(false);
            m_MyFamilyUnionTab.SetActive(false);
        }
        else
        {
            m_MyFamily.SetActive(true);
            m_MyFamilyCreat.SetActive(false);
            // The apply tab is only switched on here, for the chief. For anyone else it keeps
            // whatever active state it already had.
            if (GameManager.PlayerDataPool.IsFamilyChief())
            {
                m_MyFamilyApplyTab.SetActive(true);
            }
            m_MyFamilyRecruitTab.SetActive(true);
            m_MyFamilyUnionTab.SetActive(true);

			// 请求家族动态
			CG_ASK_FAMILYRECORD_PAK package = new CG_ASK_FAMILYRECORD_PAK();
			package.SendPacket();

            ReqFamilyInfo();
        }
        // The apply tip shows whenever the cached reserve list holds at least one application.
        if (GameManager.PlayerDataPool.FamilyInfo.FamilyReserveMemberList.Count > 0)
        {
            m_ApplyTip.SetActive(true);
        }
        else
        {
            m_ApplyTip.SetActive(false);
        }
        // The grid is laid out again after tabs were shown or hidden.
        m_Grid.Reposition();
    }

    public void ReqFamilyInfo()
    {
        if (null != ObjManager.MainPlayer)
        {
            // When the main player reports that family info is needed, member info and union info
            // are requested from the server. Otherwise the member and application panels are
            // redrawn from cached data, each on its own check, unlike the either-or choice in
            // OnTabChanged.
            if (ObjManager.MainPlayer.NeedRequestFamilyInfo)
            {
                ObjManager.MainPlayer.ReqFamilyInfo();
                CG_FAMILYUNION_REQ_INFO_PAK packet = new CG_FAMILYUNION_REQ_INFO_PAK();
				packet.SendPacket();
            }
            else
            {
                if (FamilyViewLogic.Instance())
                {
                    FamilyViewLogic.Instance().UpdateFamilyMemberData();
                }
                if (FamilyApplyLogic.Instance())
                {
                    FamilyApplyLogic.Instance().UpdateFamilyMemberData();
                }
            }
            
        }
    }

    
	/// <summary>
    /// 关闭界面
	/// </summary>
    public void OnClose()
    {
        // Closing goes through UIManager with the family root UI entry.
        UIManager.CloseUI(UIInfo.FamilyRoot);
    }
}
