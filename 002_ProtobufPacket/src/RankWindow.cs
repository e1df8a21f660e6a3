using UnityEngine;

/// <summary>
/// Ranking window (UIInfo.RankRoot): one tab per ranking list, each tab object named by its rank
/// type number; ShowRankWindow opens the window on the list asked for.
/// </summary>
public class RankWindow : MonoBehaviour
{
    private static RankWindow m_Instance = null;
    public static RankWindow Instance()
    {
        return m_Instance;
    }

    public TabController m_TabController;

    /// <summary>
    /// The list to show; kept so the window opens on it whether it is loaded now or already open.
    /// </summary>
    private static int m_nCurRankType = -1;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        ShowCurRank();
    }

    public static void ShowRankWindow(int nRankType)
    {
        m_nCurRankType = nRankType;
        UIManager.ShowUI(UIInfo.RankRoot, OnShowRankWindow);
    }

    static void OnShowRankWindow(bool bSuccess, object param)
    {
        if (bSuccess && null != m_Instance)
        {
            m_Instance.ShowCurRank();
        }
    }

    void ShowCurRank()
    {
        if (m_nCurRankType >= 0)
        {
            m_TabController.ChangeTab(m_nCurRankType.ToString());
        }
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.RankRoot);
    }
}
