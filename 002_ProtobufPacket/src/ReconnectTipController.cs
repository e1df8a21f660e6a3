using UnityEngine;

/// <summary>
/// Reconnect tip (UIInfo.ReconnectTip). It opens when the connection is lost, when the server sends
/// the player into the shared (big) world or back to the home server, and it connects, logs in
/// with the reconnect flag and enters the last role again; entering the scene closes it.
/// Instance() is set only while the tip is shown.
/// </summary>
public class ReconnectTipController : UIControllerBase<ReconnectTipController>
{
    // Reconnect types as the login message carries them.
    public const int RECONNECT_NORMAL = 0;
    public const int RECONNECT_BIGWORLD = 3;
    public const int RECONNECT_ORIGINWORLD = 4;

    public GameObject m_ReconnectBtn;

    private static bool m_bConnectByChangePro = false;
    /// <summary>
    /// Set when the server asked for a reconnect after a profession change, so the login screen
    /// starts without its windows; the login screen clears it.
    /// </summary>
    public static bool ConnectByChangePro
    {
        get { return m_bConnectByChangePro; }
    }

    private static int m_nReconnectType = RECONNECT_NORMAL;
    private static string m_szTargetIP = null;
    private static int m_nTargetPort = 0;
    private bool m_bConnecting = false;

    public static void SetChangeProFlag(bool bFlag)
    {
        m_bConnectByChangePro = bFlag;
    }

    /// <summary>
    /// Back to the home server (the last server chosen at login).
    /// </summary>
    public static void ReconnectOrgServer()
    {
        ShowTip(RECONNECT_ORIGINWORLD, PlayerPreferenceData.LastIP, PlayerPreferenceData.LastPort);
    }

    public static void ShowBigWorldConnect(string szIP, int nPort)
    {
        ShowTip(RECONNECT_BIGWORLD, szIP, nPort);
    }

    static void ShowTip(int nType, string szIP, int nPort)
    {
        m_nReconnectType = nType;
        m_szTargetIP = szIP;
        m_nTargetPort = nPort;
        if (null != Instance())
        {
            Instance().BeginConnect();
        }
        else
        {
            UIManager.ShowUI(UIInfo.ReconnectTip);
        }
    }

    void OnEnable()
    {
        SetInstance(this);
        m_bConnecting = false;
        m_ReconnectBtn.SetActive(true);
        // A server-sent move connects at once; a lost connection waits for the player.
        if (m_nReconnectType != RECONNECT_NORMAL)
        {
            BeginConnect();
        }
    }

    void OnDisable()
    {
        SetInstance(null);
        // The next lost connection goes back to the server last connected to.
        m_nReconnectType = RECONNECT_NORMAL;
        m_szTargetIP = null;
    }

    public void OnClickReconnect()
    {
        BeginConnect();
    }

    public void OnClickBackToLogin()
    {
        UIManager.CloseUI(UIInfo.ReconnectTip);
        GameManager.EnterLoginScene();
    }

    void BeginConnect()
    {
        if (m_bConnecting)
        {
            return;
        }
        string szIP = string.IsNullOrEmpty(m_szTargetIP) ? PlayerPreferenceData.LastIP : m_szTargetIP;
        int nPort = string.IsNullOrEmpty(m_szTargetIP) ? PlayerPreferenceData.LastPort : m_nTargetPort;
        m_bConnecting = true;
        m_ReconnectBtn.SetActive(false);
        NetManager.Instance().ConnectToServer(szIP, nPort, true, OnConnectResult);
    }

    void OnConnectResult(bool bSuccess)
    {
        if (!bSuccess)
        {
            ConnectFailed();
            return;
        }
        LoginData.SendLogin(OnLoginResult, true, true, m_nReconnectType, PlayerPreferenceData.LastServer, null);
    }

    void OnLoginResult(bool bSuccess, int serverErrorCode, int validateErrorCode, int sdkErrorCode, string sdkErrorMsg, string serverErrorMsg)
    {
        if (!bSuccess)
        {
            ConnectFailed();
            return;
        }
        LoginData.SendSelectRole(PlayerPreferenceData.LastRoleGUID, OnSelectRoleResult);
    }

    void OnSelectRoleResult(int result, int param)
    {
        if (result != 0)
        {
            ConnectFailed();
        }
    }

    /// <summary>
    /// The player may try again or go back to the login screen.
    /// </summary>
    void ConnectFailed()
    {
        m_bConnecting = false;
        if (null != m_ReconnectBtn)
        {
            m_ReconnectBtn.SetActive(true);
        }
    }
}
