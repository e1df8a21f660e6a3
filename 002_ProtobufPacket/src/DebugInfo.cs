using UnityEngine;

/// <summary>
/// On builds that log to the screen, reports the frame rate once a second.
/// </summary>
public class DebugInfo : MonoBehaviour
{
    private float m_fIntervalStart = 0f;
    private int m_nFrames = 0;

    public static void Create()
    {
        if (!PlatformHelper.IsLogToScreen())
        {
            return;
        }
        GameObject objDebugInfo = new GameObject("DebugInfo");
        GameObject.DontDestroyOnLoad(objDebugInfo);
        objDebugInfo.AddComponent<DebugInfo>();
    }

    void Update()
    {
        ++m_nFrames;
        float fElapsed = Time.realtimeSinceStartup - m_fIntervalStart;
        if (fElapsed >= 1f)
        {
            LogModule.DebugLog("FPS: " + (m_nFrames / fElapsed).ToString("F1"));
            m_fIntervalStart = Time.realtimeSinceStartup;
            m_nFrames = 0;
        }
    }
}
