using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Festival window (UIInfo.FestivalRoot): the lantern riddle result and the names of the players
/// who answered it (newest first), and the check whether the Valentine festival is running.
/// </summary>
public class FestivalController : UIControllerBase<FestivalController>
{
    private const int MaxExamRankCount = 10;

    public GameObject m_AnswerRight;
    public GameObject m_AnswerWrong;
    public UILabel m_ExamRankLabel;

    private List<string> m_ExamRank = new List<string>();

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
        m_AnswerRight.SetActive(false);
        m_AnswerWrong.SetActive(false);
        UpdateExamRank();
    }

    /// <summary>
    /// Switched on by the server and inside the festival's start and end time (server time).
    /// </summary>
    public static bool IsOpenValentine()
    {
        if (!GlobeVar._GameConfig.m_bIsOpenValentine)
        {
            return false;
        }
        long lNow = GameManager.ServerAnsiTime;
        return lNow >= GlobeVar._GameConfig.m_nValentineStartTime && lNow <= GlobeVar._GameConfig.m_nValentineEndTime;
    }

    public void AnswerRet(bool bRight)
    {
        m_AnswerRight.SetActive(bRight);
        m_AnswerWrong.SetActive(!bRight);
    }

    public void UpExamRank(string charname)
    {
        if (string.IsNullOrEmpty(charname))
        {
            return;
        }
        m_ExamRank.Insert(0, charname);
        if (m_ExamRank.Count > MaxExamRankCount)
        {
            m_ExamRank.RemoveAt(m_ExamRank.Count - 1);
        }
        UpdateExamRank();
    }

    void UpdateExamRank()
    {
        m_ExamRankLabel.text = string.Join("\n", m_ExamRank.ToArray());
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.FestivalRoot);
    }
}
