using UnityEngine;

/// <summary>
/// Combat value rise popup: shows the new combat value and the gain for a few seconds. Code that
/// sends a request which may raise the combat value calls WaitValueChange first; the combat value
/// update then shows the popup once (s_bShowRemind) for the rise over s_mOldCombatValue.
/// </summary>
public class PowerUpLogic : MonoBehaviour
{
    /// <summary>
    /// Seconds the popup stays up.
    /// </summary>
    private const float ShowDuration = 2.0f;

    public static int s_mOldCombatValue = 0;
    public static bool s_bShowRemind = false;

    private static PowerUpLogic m_Instance = null;
    public static PowerUpLogic Instance()
    {
        return m_Instance;
    }

    public UILabel m_CombatValueLabel;
    public UILabel m_AddValueLabel;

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
        CancelInvoke("CloseWindow");
    }

    /// <summary>
    /// Remembers the combat value now, so the next rise over it is shown.
    /// </summary>
    public static void WaitValueChange()
    {
        if (null == GameManager.PlayerDataPool)
        {
            return;
        }
        s_mOldCombatValue = GameManager.PlayerDataPool.CombatValue;
        s_bShowRemind = true;
    }

    private class PowerInfo
    {
        public int m_nNewValue;
        public int m_nAddValue;
    }

    /// <summary>
    /// A gain of zero or less shows nothing.
    /// </summary>
    public static void InitPowerInfo(int nNewValue, int nAddValue)
    {
        if (nAddValue <= 0)
        {
            return;
        }
        PowerInfo info = new PowerInfo();
        info.m_nNewValue = nNewValue;
        info.m_nAddValue = nAddValue;
        UIManager.ShowUI(UIInfo.PowerUp, OnShowPowerUp, info);
    }

    static void OnShowPowerUp(bool bSuccess, object param)
    {
        PowerInfo info = param as PowerInfo;
        if (!bSuccess || null == m_Instance || null == info)
        {
            return;
        }
        m_Instance.m_CombatValueLabel.text = info.m_nNewValue.ToString();
        m_Instance.m_AddValueLabel.text = "+" + info.m_nAddValue;
        // A new rise while the popup is up shows the new values for the full time again.
        m_Instance.CancelInvoke("CloseWindow");
        m_Instance.Invoke("CloseWindow", ShowDuration);
    }

    void CloseWindow()
    {
        UIManager.CloseUI(UIInfo.PowerUp);
    }
}
