using UnityEngine;

/// <summary>
/// Collect (pick item) progress bar: fills over the given time and, when it reaches the end, calls
/// the callback and closes. Closing it early (the collect was broken) never calls the callback.
/// </summary>
public class PickItemProgressController : MonoBehaviour
{
    public delegate void OnProgressOver();

    // 0: fills from 0 to 100%, 1: empties from 100% to 0
    public const int TYPE_LEFT2RIGHT = 0;
    public const int TYPE_RIGHT2LEFT = 1;

    private static PickItemProgressController m_Instance = null;
    public static PickItemProgressController Instance()
    {
        return m_Instance;
    }

    public UISprite m_Progress;
    public UILabel m_TextLabel;

    private bool m_Go = false;
    private float m_fTime = 0f;
    private float m_fBeginTime = 0f;
    private int m_showType = TYPE_LEFT2RIGHT;
    private OnProgressOver m_delProgressOver = null;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnDisable()
    {
        m_Go = false;
        m_delProgressOver = null;
    }

    void Update()
    {
        if (!m_Go || m_fTime <= 0)
        {
            return;
        }
        float fRate = (Time.time - m_fBeginTime) / m_fTime;
        if (fRate > 1f)
        {
            fRate = 1f;
        }
        m_Progress.fillAmount = (m_showType == TYPE_RIGHT2LEFT) ? 1f - fRate : fRate;
        if (fRate >= 1f)
        {
            // Cleared before the callback, so a callback that shows the bar again starts afresh.
            m_Go = false;
            OnProgressOver delOver = m_delProgressOver;
            m_delProgressOver = null;
            UIManager.CloseUI(UIInfo.PickItemProgress);
            if (null != delOver)
            {
                delOver();
            }
        }
    }

    public void CloseProgress()
    {
        m_Go = false;
        m_delProgressOver = null;
        UIManager.CloseUI(UIInfo.PickItemProgress);
    }

    private class ProgressInfo
    {
        public float _ProgressTime;
        public int _ProgressType;
        public OnProgressOver _delProgressOver;
        public string _ProgressText;
    }

    /// <summary>
    /// Non-positive times show no bar and never call the callback.
    /// </summary>
    public static void Show(float fTime, int showType, OnProgressOver delFunc, string strText)
    {
        if (fTime <= 0)
        {
            return;
        }
        ProgressInfo info = new ProgressInfo();
        info._ProgressTime = fTime;
        info._ProgressType = showType;
        info._delProgressOver = delFunc;
        info._ProgressText = strText;
        UIManager.ShowUI(UIInfo.PickItemProgress, OnShow, info);
    }

    static void OnShow(bool bSuccess, object param)
    {
        ProgressInfo info = param as ProgressInfo;
        if (!bSuccess || null == m_Instance || null == info)
        {
            return;
        }
        m_Instance.m_fTime = info._ProgressTime;
        m_Instance.m_showType = info._ProgressType;
        m_Instance.m_delProgressOver = info._delProgressOver;
        m_Instance.m_TextLabel.text = info._ProgressText;
        // Timing starts when the bar is shown.
        m_Instance.m_fBeginTime = Time.time;
        m_Instance.m_Progress.fillAmount = (info._ProgressType == TYPE_RIGHT2LEFT) ? 1f : 0f;
        m_Instance.m_Go = true;
    }
}
