using System;
using UnityEngine;

/// <summary>
/// Clock and network state on the main screen. The network is judged by the time since the
/// server last answered a heartbeat: the three signal marks stand for under 30 seconds, under 60,
/// and longer.
/// </summary>
public class DeviceStatusWindow : MonoBehaviour
{
    private const float GoodSignalTime = 30.0f;
    private const float WeakSignalTime = 60.0f;

    public UILabel m_TimeLabel;
    public GameObject[] m_SignalLevel;      // good, weak, bad

    private static float m_LastHeartbeatTime = -1.0f;

    public static void OnResponHeartbeat()
    {
        m_LastHeartbeatTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// 0 good, 1 weak, 2 bad; bad too before any answer came.
    /// </summary>
    public static int GetSignalLevel()
    {
        if (m_LastHeartbeatTime < 0)
        {
            return 2;
        }
        float fElapsed = Time.realtimeSinceStartup - m_LastHeartbeatTime;
        if (fElapsed < GoodSignalTime)
        {
            return 0;
        }
        return fElapsed < WeakSignalTime ? 1 : 2;
    }

    void Update()
    {
        m_TimeLabel.text = DateTime.Now.ToString("HH:mm");
        int nLevel = GetSignalLevel();
        for (int i = 0; i < m_SignalLevel.Length; i++)
        {
            m_SignalLevel[i].SetActive(i == nLevel);
        }
    }
}
