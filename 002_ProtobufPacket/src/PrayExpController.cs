using UnityEngine;

/// <summary>
/// Pray exp window (UIInfo.PrayExp): the offline and activity exp waiting in
/// PlayerDataPool.PrayExpShowInfo, normal and paid. Once the server says the exp was received the
/// (now cleared) values are shown and the window closes.
/// </summary>
public class PrayExpController : MonoBehaviour
{
    private static PrayExpController m_Instance = null;
    public static PrayExpController Instance()
    {
        return m_Instance;
    }

    public UILabel m_OfflineExpNormalLabel;
    public UILabel m_ActivityExpNormalLabel;
    public UILabel m_OfflineExpFuFeiLabel;
    public UILabel m_ActivityExpFuFeiLabel;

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
        UpdatePrayExpInfo();
    }

    void UpdatePrayExpInfo()
    {
        PrayExpShowInfo info = GameManager.PlayerDataPool.PrayExpShowInfo;
        m_OfflineExpNormalLabel.text = info.m_OfflineExp_Normal.ToString();
        m_ActivityExpNormalLabel.text = info.m_ActivityExp_Normal.ToString();
        m_OfflineExpFuFeiLabel.text = info.m_OfflineExp_FuFei.ToString();
        m_ActivityExpFuFeiLabel.text = info.m_ActivityExp_FuFei.ToString();
    }

    public void HandlePrayExpReceive()
    {
        UpdatePrayExpInfo();
        OnClose();
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.PrayExp);
    }
}
