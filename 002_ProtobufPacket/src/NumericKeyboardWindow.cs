using UnityEngine;

/// <summary>
/// The number pad: the player types a number between a minimum and a maximum; OK hands it to the
/// caller's delegate and closes the pad.
/// </summary>
public class NumericKeyboardWindow : MonoBehaviour
{
    public delegate void DelegateOK(int nNumber);

    public UILabel m_LabelTitle;
    public UILabel m_LabelNumber;

    private static NumericKeyboardWindow m_Instance = null;
    public static NumericKeyboardWindow Instance()
    {
        return m_Instance;
    }

    class KeyBoardData
    {
        public DelegateOK delOK;
        public int min;
        public int max;
        public string title;
    }

    private KeyBoardData m_Data = null;
    private int m_nNumber = 0;

    public int Number
    {
        get { return m_nNumber; }
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    public static void ShowGameNumKeyBoard(DelegateOK delOK, int nMin, int nMax, string strTitle = "")
    {
        KeyBoardData data = new KeyBoardData();
        data.delOK = delOK;
        data.min = nMin;
        data.max = Mathf.Max(nMin, nMax);
        data.title = strTitle ?? string.Empty;
        UIManager.ShowUI(UIInfo.NumericKeyboard, OnShowKeyBoard, data);
    }

    static void OnShowKeyBoard(bool bSuccess, object param)
    {
        if (!bSuccess || null == m_Instance)
        {
            return;
        }
        m_Instance.m_Data = param as KeyBoardData;
        if (null != m_Instance.m_LabelTitle)
        {
            m_Instance.m_LabelTitle.text = m_Instance.m_Data.title;
        }
        m_Instance.SetNumber(m_Instance.m_Data.min);
    }

    void SetNumber(int nNumber)
    {
        m_nNumber = nNumber;
        if (null != m_LabelNumber)
        {
            m_LabelNumber.text = m_nNumber.ToString();
        }
    }

    /// <summary>
    /// A digit key: the digit is appended; past the maximum the number becomes the maximum.
    /// </summary>
    public void OnClickNum(int nDigit)
    {
        if (null == m_Data)
        {
            return;
        }
        long nNew = (long)m_nNumber * 10 + nDigit;
        SetNumber(nNew > m_Data.max ? m_Data.max : (int)nNew);
    }

    public void OnClickDelete()
    {
        SetNumber(m_nNumber / 10);
    }

    public void OnClickMax()
    {
        if (null != m_Data)
        {
            SetNumber(m_Data.max);
        }
    }

    /// <summary>
    /// Hands the number, raised to the minimum when below it, to the delegate and closes.
    /// </summary>
    public void OnClickOK()
    {
        if (null == m_Data)
        {
            return;
        }
        int nNumber = Mathf.Clamp(m_nNumber, m_Data.min, m_Data.max);
        DelegateOK delOK = m_Data.delOK;
        m_Data = null;
        UIManager.CloseUI(UIInfo.NumericKeyboard);
        if (null != delOK)
        {
            delOK(nNumber);
        }
    }

    public void OnClickClose()
    {
        m_Data = null;
        UIManager.CloseUI(UIInfo.NumericKeyboard);
    }
}
