using UnityEngine;

/// <summary>
/// Result of one BWPP combat: win or loss and the score, exp, honour and silver it brought.
/// </summary>
public class BWPPRewardController : UIControllerBase<BWPPRewardController>
{
    public GameObject m_WinObj;
    public GameObject m_LoseObj;
    public UILabel m_ScoreLabel;
    public UILabel m_AddScoreLabel;
    public UILabel m_ExpLabel;
    public UILabel m_HonourLabel;
    public UILabel m_SilverLabel;

    private static bool m_bWin = false;
    private static int m_nScore = 0;
    private static int m_nAdd = 0;
    private static int m_nExp = 0;
    private static int m_nHonour = 0;
    private static int m_nSilver = 0;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        UpdateResult();
    }

    /// <summary>
    /// Keeps the figures (isWin 1 is a win) and opens the window; an open window shows them at once.
    /// </summary>
    public static void Show(int isWin, int nScore, int nAdd, int nExp, int nHonour, int nSilver)
    {
        m_bWin = (isWin == 1);
        m_nScore = nScore;
        m_nAdd = nAdd;
        m_nExp = nExp;
        m_nHonour = nHonour;
        m_nSilver = nSilver;
        if (null != Instance() && Instance().gameObject.activeInHierarchy)
        {
            Instance().UpdateResult();
        }
        else
        {
            UIManager.ShowUI(UIInfo.BWPPReward);
        }
    }

    void UpdateResult()
    {
        m_WinObj.SetActive(m_bWin);
        m_LoseObj.SetActive(!m_bWin);
        m_ScoreLabel.text = m_nScore.ToString();
        m_AddScoreLabel.text = (m_nAdd >= 0 ? "+" : "") + m_nAdd.ToString();
        m_ExpLabel.text = m_nExp.ToString();
        m_HonourLabel.text = m_nHonour.ToString();
        m_SilverLabel.text = m_nSilver.ToString();
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.BWPPReward);
    }
}
