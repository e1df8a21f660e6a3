/*
 * Opening the window and counting run in two steps: ShowCountDown passes the delegate through
 * UIManager as the show parameter, and once the window loads, OnShowCountDown puts it on the
 * instance that Awake registered and starts the clock. Update then works out the shown number from
 * elapsed time instead of counting ticks.
 */
using UnityEngine;

/// <summary>
/// The fight countdown: shows 3, 2, 1 one second each, then closes and calls the delegate.
/// </summary>
public class CountDownWindow : MonoBehaviour
{
    public delegate void DelegateFinish();

    public const int CountDownSeconds = 3;

    public UISprite m_NumberSprite;

    private static CountDownWindow m_Instance = null;
    private DelegateFinish m_delFinish = null;
    private float m_fStartTime = 0f;
    private bool m_bRunning = false;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        // A newer instance may already have registered itself, so only the registered one clears
        // the static.
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    public static void ShowCountDown(DelegateFinish delFinish)
    {
        UIManager.ShowUI(UIInfo.CountDown, OnShowCountDown, delFinish);
    }

    static void OnShowCountDown(bool bSuccess, object param)
    {
        // If loading failed or no instance exists, the delegate is dropped and never called.
        if (!bSuccess || null == m_Instance)
        {
            return;
        }
        m_Instance.m_delFinish = param as DelegateFinish;
        m_Instance.m_fStartTime = Time.time;
        m_Instance.m_bRunning = true;
        m_Instance.ShowNumber(CountDownSeconds);
    }

    void ShowNumber(int nNumber)
    {
        if (null != m_NumberSprite)
        {
            m_NumberSprite.spriteName = "CountDown_" + nNumber;
        }
    }

    void Update()
    {
        if (!m_bRunning)
        {
            return;
        }
        // The number comes from whole elapsed seconds: after 1.4 s it is 3 - 1 = 2, and at 3.0 s
        // it is 0, which ends the countdown.
        int nLeft = CountDownSeconds - (int)(Time.time - m_fStartTime);
        if (nLeft > 0)
        {
            ShowNumber(nLeft);
            return;
        }
        m_bRunning = false;
        // The delegate is taken and cleared before closing and calling, so it runs at most once
        // per countdown.
        DelegateFinish delFinish = m_delFinish;
        m_delFinish = null;
        UIManager.CloseUI(UIInfo.CountDown);
        if (null != delFinish)
        {
            delFinish();
        }
    }
}
