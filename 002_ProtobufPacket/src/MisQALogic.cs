using UnityEngine;
using System.Collections.Generic;
using Games.Mission;
using Games.GlobeDefine;
using Games.Table;

/// <summary>
/// Mission quiz dialog: asks the MisQA rows of an accepted quiz mission one after the other. A
/// wrong option leaves the question up; once every question is answered right the mission is
/// marked completed and the dialog closes.
/// </summary>
public class MisQALogic : MonoBehaviour
{
    private static MisQALogic m_Instance = null;
    public static MisQALogic Instance()
    {
        return m_Instance;
    }

    public UILabel m_QuestionLabel;
    public UILabel[] m_OptionLabels;
    public GameObject m_WrongTip;

    private int m_nMisID = -1;
    private List<Tab_MisQA> m_Questions = null;
    private int m_nCurQuestion = 0;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    public static void ShowMisQA(int nMisID)
    {
        UIManager.ShowUI(UIInfo.MisQA, OnShowMisQA, nMisID);
    }

    static void OnShowMisQA(bool bSuccess, object param)
    {
        if (!bSuccess || null == m_Instance)
        {
            return;
        }
        m_Instance.Init((int)param);
    }

    void Init(int nMisID)
    {
        m_nMisID = nMisID;
        m_Questions = TableManager.GetMisQAByID(nMisID);
        m_nCurQuestion = 0;
        ShowQuestion();
    }

    void ShowQuestion()
    {
        if (null != m_WrongTip)
        {
            m_WrongTip.SetActive(false);
        }
        if (null == m_Questions || m_nCurQuestion >= m_Questions.Count)
        {
            return;
        }
        Tab_MisQA qa = m_Questions[m_nCurQuestion];
        m_QuestionLabel.text = qa.Question;
        for (int i = 0; i < m_OptionLabels.Length; i++)
        {
            m_OptionLabels[i].text = qa.GetOptionbyIndex(i);
        }
    }

    /// <summary>
    /// nOption counts from 1 like the OPTION1..OPTION4 columns, and CorrectAnswer is read the same
    /// way.
    /// </summary>
    public void OnClickOption(int nOption)
    {
        if (null == m_Questions || m_nCurQuestion >= m_Questions.Count)
        {
            CloseWindow();
            return;
        }
        if (m_Questions[m_nCurQuestion].CorrectAnswer != nOption)
        {
            if (null != m_WrongTip)
            {
                m_WrongTip.SetActive(true);
            }
            return;
        }
        m_nCurQuestion++;
        if (m_nCurQuestion < m_Questions.Count)
        {
            ShowQuestion();
            return;
        }
        if (MissionManager.GetMisState(m_nMisID) == MISSTATE.MISSTATE_ACCEPTED)
        {
            MissionManager.SetMisCompleted(m_nMisID);
        }
        CloseWindow();
    }

    public void OnClickOption1()
    {
        OnClickOption(1);
    }

    public void OnClickOption2()
    {
        OnClickOption(2);
    }

    public void OnClickOption3()
    {
        OnClickOption(3);
    }

    public void OnClickOption4()
    {
        OnClickOption(4);
    }

    public void CloseWindow()
    {
        UIManager.CloseUI(UIInfo.MisQA);
    }
}
