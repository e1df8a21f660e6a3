using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Verify code prompt (UIInfo.VerifyCode): the question and one button per answer character, each
/// turned by its rotation, from PlayerDataPool.PlayerVerifyCodeData. The player picks characters in
/// order; what was picked shows in the input label. Instance() is set only while the prompt is
/// shown.
/// </summary>
public class VerifyCodeLogic : MonoBehaviour
{
    /// <summary>
    /// Server time of the last verify code sync.
    /// </summary>
    public static int m_LastUpdateTime = 0;

    private static VerifyCodeLogic m_Instance = null;
    public static VerifyCodeLogic Instance()
    {
        return m_Instance;
    }

    public UILabel m_QuestionLabel;
    public UILabel[] m_AnswerLabels;
    public UILabel m_InputLabel;

    private string m_Input = string.Empty;

    void OnEnable()
    {
        m_Instance = this;
        UpdateView();
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    public void UpdateData(ProtobufPacket.GC_VERIFYCODE_SYNC packet)
    {
        GameManager.PlayerDataPool.PlayerVerifyCodeData.SyncVerifyCodeData(packet);
        UpdateView();
    }

    void UpdateView()
    {
        m_Input = string.Empty;
        m_InputLabel.text = string.Empty;
        VerifyCodeData data = GameManager.PlayerDataPool.PlayerVerifyCodeData;
        m_QuestionLabel.text = null != data ? data.question : string.Empty;
        List<VerifyCodeData.AnswerNode> answers = null != data ? data.answerNodeList : new List<VerifyCodeData.AnswerNode>();
        for (int i = 0; i < m_AnswerLabels.Length; i++)
        {
            bool bShow = i < answers.Count;
            m_AnswerLabels[i].gameObject.SetActive(bShow);
            if (bShow)
            {
                m_AnswerLabels[i].text = answers[i].answerChar;
                m_AnswerLabels[i].transform.localRotation = Quaternion.Euler(0f, 0f, answers[i].rotate);
            }
        }
    }

    public void OnClickAnswer(int nIndex)
    {
        if (nIndex < 0 || nIndex >= m_AnswerLabels.Length || !m_AnswerLabels[nIndex].gameObject.activeSelf)
        {
            return;
        }
        m_Input += m_AnswerLabels[nIndex].text;
        m_InputLabel.text = m_Input;
    }

    public void OnClickClear()
    {
        m_Input = string.Empty;
        m_InputLabel.text = string.Empty;
    }
}
