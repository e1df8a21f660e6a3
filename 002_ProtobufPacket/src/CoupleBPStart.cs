using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// The start window of the couple formation break (情侣破阵) in the couple copy scene. The
/// break has GlobeVar.COUPLE_BP_POZHEN_TIME seconds from the moment the window first opens;
/// reopening the window keeps the running countdown.
/// </summary>
public class CoupleBPStart : MonoBehaviour
{
    private static CoupleBPStart m_Instance = null;
    /// <summary>Time.time the countdown started, -1 while none runs.</summary>
    private static float m_fStartTime = -1.0f;

    public UILabel m_TimeLabel;

    public static CoupleBPStart GetBPInstance()
    {
        return m_Instance;
    }

    /// <summary>
    /// Forgets the countdown, on entering the couple copy scene.
    /// </summary>
    public static void CleanUpBpStatus()
    {
        m_fStartTime = -1.0f;
    }

    /// <summary>Seconds left of the break, 0 once over or before it starts.</summary>
    public static float GetLeftTime()
    {
        if (m_fStartTime < 0)
        {
            return 0.0f;
        }
        return Mathf.Max(0.0f, GlobeVar.COUPLE_BP_POZHEN_TIME - (Time.time - m_fStartTime));
    }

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
        if (m_fStartTime < 0)
        {
            m_fStartTime = Time.time;
        }
    }

    void Update()
    {
        if (null != m_TimeLabel)
        {
            m_TimeLabel.text = Mathf.CeilToInt(GetLeftTime()).ToString();
        }
    }
}
