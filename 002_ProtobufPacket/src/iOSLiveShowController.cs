using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Control panel of the iOS live broadcast (UIInfo.iOSLiveShowRoot): pause / resume, stop, and the
/// microphone and camera switches of the platform broadcast. Where the game config does not allow
/// iOS live shows, a running broadcast is stopped.
/// </summary>
public class iOSLiveShowController : MonoBehaviour
{
    private static iOSLiveShowController m_Instance = null;
    public static iOSLiveShowController Instance()
    {
        return m_Instance;
    }

    public UIToggle m_MicToggle;
    public UIToggle m_CameraToggle;
    public GameObject m_PauseBtn;
    public GameObject m_ResumeBtn;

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
        UpdateState();
    }

    /// <summary>
    /// Checked on each scene entry: a broadcast running while the config forbids it is stopped and
    /// the panel closed.
    /// </summary>
    public static void TestLiveShowState()
    {
        if (GlobeVar._GameConfig.m_OpeniOSLiveShow)
        {
            if (null != m_Instance)
            {
                m_Instance.UpdateState();
            }
            return;
        }
        if (PlatformHelper.IsLiveShowing())
        {
            PlatformHelper.StopLiveShow();
        }
        UIManager.CloseUI(UIInfo.iOSLiveShowRoot);
    }

    void UpdateState()
    {
        bool bPause = PlatformHelper.IsLiveShowPause();
        m_PauseBtn.SetActive(!bPause);
        m_ResumeBtn.SetActive(bPause);
        m_MicToggle.value = PlatformHelper.IsLiveShowMicEnable();
        m_CameraToggle.value = PlatformHelper.IsLiveShowCameraEnable();
    }

    public void OnClickPause()
    {
        PlatformHelper.PauseLiveShow();
        UpdateState();
    }

    public void OnClickResume()
    {
        PlatformHelper.ResumeLiveShow();
        UpdateState();
    }

    public void OnClickStop()
    {
        PlatformHelper.StopLiveShow();
        UIManager.CloseUI(UIInfo.iOSLiveShowRoot);
    }

    public void OnMicToggle()
    {
        PlatformHelper.SetLiveShowMicEnable(m_MicToggle.value);
    }

    public void OnCameraToggle()
    {
        PlatformHelper.SetLiveShowCameraEnable(m_CameraToggle.value);
    }
}
