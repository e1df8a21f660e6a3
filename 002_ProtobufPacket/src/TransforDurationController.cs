using UnityEngine;

/// <summary>
/// Transformation duration bar (UIInfo.TransforDurationProgress): while the main player is
/// transformed it shows the time left, emptying from full, and closes when the time is up.
/// </summary>
public class TransforDurationController : MonoBehaviour
{
    private static TransforDurationController m_Instance = null;
    public static TransforDurationController Instance()
    {
        return m_Instance;
    }

    public UISprite m_Progress;
    public UILabel m_TimeLabel;

    private float m_fDuration = 0f;
    private float m_fBeginTime = 0f;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    /// <summary>
    /// nDuration is in seconds; a new duration restarts the bar.
    /// </summary>
    public static void ShowUI(int nDuration)
    {
        if (nDuration <= 0)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.TransforDurationProgress, OnShowUI, nDuration);
    }

    static void OnShowUI(bool bSuccess, object param)
    {
        if (!bSuccess || null == m_Instance || !(param is int))
        {
            return;
        }
        m_Instance.m_fDuration = (int)param;
        m_Instance.m_fBeginTime = Time.time;
        m_Instance.UpdateProgress();
    }

    void Update()
    {
        if (m_fDuration > 0)
        {
            UpdateProgress();
        }
    }

    void UpdateProgress()
    {
        float fLeft = m_fDuration - (Time.time - m_fBeginTime);
        if (fLeft <= 0)
        {
            m_fDuration = 0f;
            UIManager.CloseUI(UIInfo.TransforDurationProgress);
            return;
        }
        m_Progress.fillAmount = fLeft / m_fDuration;
        m_TimeLabel.text = Mathf.CeilToInt(fLeft).ToString();
    }
}
