using Games.GlobeDefine;
using UnityEngine;

/// <summary>
/// Display settings that follow the device's class (low, middle, high end), and the power-safe
/// mode of the lock screen.
/// </summary>
public class Display
{
    public static DEVICE_CLASSIFY DeviceClassify = DEVICE_CLASSIFY.HIGH;
    /// <summary>
    /// How many other players are shown when the player has not chosen (QualitySettingLogic's
    /// PLAYER_NUM values: 5, 7, 10).
    /// </summary>
    public static int m_nShowPlayerCount = 10;
    public static bool Mode3D = true;
    /// <summary>
    /// The screen brightness to go back to when power-safe mode ends.
    /// </summary>
    public static float m_fBrightness = 1.0f;

    private const float PowerSafeBrightness = 0.1f;
    private const int PowerSafeFrameRate = 10;
    private static bool m_bPowerSafe = false;
    private static int m_nFrameRateBeforePowerSafe = 30;

    public static void LoadDisplayEffectByDeviceClassify()
    {
        switch (DeviceClassify)
        {
            case DEVICE_CLASSIFY.LOW:
                m_nShowPlayerCount = 5;
                break;
            case DEVICE_CLASSIFY.MIDDLE:
                m_nShowPlayerCount = 7;
                break;
            default:
                m_nShowPlayerCount = 10;
                break;
        }
        Mode3D = (PlayerPreferenceData.Mode3D == 1);
    }

    /// <summary>
    /// The screen is locked: it dims and the game runs slowly until LeavePowerSafeMode.
    /// </summary>
    public static void EnterPowerSafeMode()
    {
        if (m_bPowerSafe)
        {
            return;
        }
        m_bPowerSafe = true;
        m_fBrightness = PlatformHelper.GetBrightness();
        m_nFrameRateBeforePowerSafe = Application.targetFrameRate;
        PlatformHelper.SetBrightness(PowerSafeBrightness);
        Application.targetFrameRate = PowerSafeFrameRate;
    }

    public static void LeavePowerSafeMode()
    {
        if (!m_bPowerSafe)
        {
            return;
        }
        m_bPowerSafe = false;
        PlatformHelper.SetBrightness(m_fBrightness);
        Application.targetFrameRate = m_nFrameRateBeforePowerSafe;
    }
}
