using UnityEngine;
using ProtobufPacket;
using Games.Table;
using Games.LogicObj;

/// <summary>
/// Support details of the two players of a finals group (GC_BWPVPFINAL_HELPMEMINFO): per support
/// kind the score, the buff it reached and the combat the buffs add. Opened from the finals
/// bracket view (TYPE_FIANLVIEWUI) it also offers the yuanbao support for each player.
/// </summary>
public class BigWorldPvPFinalHelpViewLogic : UIControllerBase<BigWorldPvPFinalHelpViewLogic>
{
    public enum OPEN_TYPE
    {
        TYPE_BASEUI = 0,            // 从援助基础界面打开
        TYPE_FIANLVIEWUI = 1,       // 从决赛对阵界面打开
    }

    private const int HELP_KIND_NUM = 4;    // 青龙 白虎 朱雀 玄武

    public UILabel m_MemNameLabel_A;
    public UILabel m_MemNameLabel_B;
    public UILabel m_CombatLabel_A;
    public UILabel m_CombatLabel_B;
    public UILabel[] m_ScoreLabel_A;        // HELP_KIND_NUM each
    public UILabel[] m_ScoreLabel_B;
    public UILabel[] m_BuffNameLabel_A;
    public UILabel[] m_BuffNameLabel_B;
    public GameObject m_YBHelpObj_A;
    public GameObject m_YBHelpObj_B;

    private static OPEN_TYPE m_OpenType = OPEN_TYPE.TYPE_BASEUI;

    /// <summary>
    /// Set before the window is shown; the window keeps it until the next call.
    /// </summary>
    public static void SetOpenType(OPEN_TYPE type)
    {
        m_OpenType = type;
    }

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
        UpdateInfo();
    }

    public void UpdateInfo()
    {
        GC_BWPVPFINAL_HELPMEMINFO info = GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet;
        bool bCanHelp = (m_OpenType == OPEN_TYPE.TYPE_FIANLVIEWUI && null != info);
        m_YBHelpObj_A.SetActive(bCanHelp && GetMemGuid(true) != ulong.MaxValue);
        m_YBHelpObj_B.SetActive(bCanHelp && GetMemGuid(false) != ulong.MaxValue);
        if (null == info)
        {
            m_MemNameLabel_A.text = string.Empty;
            m_MemNameLabel_B.text = string.Empty;
            m_CombatLabel_A.text = string.Empty;
            m_CombatLabel_B.text = string.Empty;
            ShowScores(m_ScoreLabel_A, m_BuffNameLabel_A, new int[HELP_KIND_NUM]);
            ShowScores(m_ScoreLabel_B, m_BuffNameLabel_B, new int[HELP_KIND_NUM]);
            return;
        }
        m_MemNameLabel_A.text = info.MemAName;
        m_MemNameLabel_B.text = info.MemBName;
        m_CombatLabel_A.text = BigWorldPvPFinalHelpViewBaseLogic.GetBuffTotalCombat_Help().ToString();
        m_CombatLabel_B.text = BigWorldPvPFinalHelpViewBaseLogic.GetBuffTotalCombat_Fight().ToString();
        ShowScores(m_ScoreLabel_A, m_BuffNameLabel_A, new int[] { info.MemAQingLongScore, info.MemABaiHuScore, info.MemAZhuQueScore, info.MemAXuanWuScore });
        ShowScores(m_ScoreLabel_B, m_BuffNameLabel_B, new int[] { info.MemBQingLongScore, info.MemBBaiHuScore, info.MemBZhuQueScore, info.MemBXuanWuScore });
    }

    /// <summary>
    /// The score of each kind is shown against the top of the buff it reached, or against the
    /// level-one threshold while it has none.
    /// </summary>
    void ShowScores(UILabel[] scoreLabels, UILabel[] buffLabels, int[] scores)
    {
        for (int i = 0; i < HELP_KIND_NUM && i < scoreLabels.Length && i < buffLabels.Length; i++)
        {
            int nMaxScore = BigWorldPvPFinalHelpViewBaseLogic.GetLev1BuffScore(i);
            string strBuffName = string.Empty;
            int nBuffID = BigWorldPvPFinalHelpViewBaseLogic.GetBuffId(i, scores[i]);
            if (nBuffID != -1)
            {
                Tab_BigWoldPvPFinalHelpBuffInfo buff = TableManager.GetBigWoldPvPFinalHelpBuffInfoByID(nBuffID, 0);
                if (null != buff)
                {
                    nMaxScore = buff.MaxHelpScore;
                }
                Tab_Impact impact = TableManager.GetImpactByID(nBuffID, 0);
                if (null != impact)
                {
                    strBuffName = impact.Name;
                }
            }
            scoreLabels[i].text = scores[i] + "/" + nMaxScore;
            buffLabels[i].text = strBuffName;
        }
    }

    /// <summary>
    /// The support packet names the players only; their guids come from the group list of the
    /// finals window.
    /// </summary>
    ulong GetMemGuid(bool bMemA)
    {
        GC_BWPVPFINAL_HELPMEMINFO info = GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet;
        BigWorldPvPFinalLogic finalLogic = UIControllerBase<BigWorldPvPFinalLogic>.Instance();
        if (null == info || null == finalLogic || null == finalLogic.RetInfo)
        {
            return ulong.MaxValue;
        }
        GC_BWPVPFINAL_RETGROUPINFO group = finalLogic.RetInfo;
        string strName = bMemA ? info.MemAName : info.MemBName;
        for (int i = 0; i < group.MemAName.Count && i < group.MemAGuid.Count; i++)
        {
            if (group.MemAName[i] == strName)
            {
                return group.MemAGuid[i];
            }
        }
        for (int i = 0; i < group.MemBName.Count && i < group.MemBGuid.Count; i++)
        {
            if (group.MemBName[i] == strName)
            {
                return group.MemBGuid[i];
            }
        }
        return ulong.MaxValue;
    }

    void AskYBHelp(bool bMemA, bool bIsAdd10Times)
    {
        ulong guid = GetMemGuid(bMemA);
        if (m_OpenType != OPEN_TYPE.TYPE_FIANLVIEWUI || guid == ulong.MaxValue)
        {
            return;
        }
        GC_BWPVPFINAL_HELPMEMINFO info = GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet;
        Obj_MainPlayer.ReqBigWorldPvPHelp_YB(guid, bIsAdd10Times, bMemA ? info.MemAName : info.MemBName);
    }

    public void ClickYBHelp_A() { AskYBHelp(true, false); }
    public void ClickYBHelp10_A() { AskYBHelp(true, true); }
    public void ClickYBHelp_B() { AskYBHelp(false, false); }
    public void ClickYBHelp10_B() { AskYBHelp(false, true); }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.BWPvPHelpPopInfo);
    }
}
